// Date picker of the booking form. cal_show(n) opens a month calendar at the month of date box n
// (0: check-in, 1: check-out), CalOpenerSet('CI' | 'CO') names the box that a picked day fills
// as mm/dd/yyyy, and chk_date keeps a check-out date from coming before the check-in date.
var calBoxes = { CI: 'txt_chkin', CO: 'txt_chkout' };
var calOpener = 'CI';
var calMonth = null;
var calPopup = null;

function CalOpenerSet(opener) {
    calOpener = opener;
}

// The date that a box holds as mm/dd/yyyy, or null.
function cal_parse(text) {
    var parts = text.split('/');
    var date = new Date(parts[2], parts[0] - 1, parts[1]);
    return parts.length == 3 && !isNaN(date.getTime()) ? date : null;
}

function cal_show(n) {
    var date = cal_parse(document.getElementById([calBoxes.CI, calBoxes.CO][n]).value) || new Date();
    calMonth = new Date(date.getFullYear(), date.getMonth(), 1);
    if (calPopup == null) {
        calPopup = document.createElement('div');
        calPopup.style.position = 'fixed';
        calPopup.style.top = '30%';
        calPopup.style.left = '40%';
        calPopup.style.background = '#ffffff';
        calPopup.style.border = '1px solid #ff8000';
        document.body.appendChild(calPopup);
    }
    calPopup.style.display = 'block';
    cal_draw();
}

function cal_button(text, onclick) {
    var button = document.createElement('a');
    button.innerHTML = text;
    button.style.cursor = 'pointer';
    button.style.padding = '2px';
    button.onclick = onclick;
    return calPopup.appendChild(button);
}

function cal_draw() {
    calPopup.innerHTML = '';
    cal_button('&lt;', function () { calMonth.setMonth(calMonth.getMonth() - 1); cal_draw(); });
    cal_button((calMonth.getMonth() + 1) + '/' + calMonth.getFullYear(), null);
    cal_button('&gt;', function () { calMonth.setMonth(calMonth.getMonth() + 1); cal_draw(); });
    cal_button('x', function () { calPopup.style.display = 'none'; });
    var days = new Date(calMonth.getFullYear(), calMonth.getMonth() + 1, 0).getDate();
    for (var day = 1; day <= days; day++) {
        if ((calMonth.getDay() + day - 1) % 7 == 0)
            calPopup.appendChild(document.createElement('br'));
        cal_button(String(day), cal_pick(day));
    }
}

function cal_pick(day) {
    return function () {
        var two = function (number) { return (number < 10 ? '0' : '') + number; };
        document.getElementById(calBoxes[calOpener]).value = two(calMonth.getMonth() + 1) + '/' + two(day) + '/' + calMonth.getFullYear();
        calPopup.style.display = 'none';
    };
}

function chk_date(checkIn, checkOut, message) {
    var dateIn = cal_parse(document.getElementById(checkIn).value);
    var dateOut = cal_parse(document.getElementById(checkOut).value);
    if (dateIn != null && dateOut != null && dateOut < dateIn) {
        alert(message);
        return false;
    }
    return true;
}
