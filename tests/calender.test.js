// Runs the page's jsclass/calender.js against a small document of the tests' own.
const test = require('node:test');
const assert = require('node:assert');
const fs = require('node:fs');
const vm = require('node:vm');

class Element {
    constructor(tag) { this.tag = tag; this.children = []; this.style = {}; this.value = 'mm/dd/yyyy'; }
    appendChild(child) { this.children.push(child); return child; }
    set innerHTML(text) { this.children = []; this.text = text; }
    find(text) { return this.text === text ? this : this.children.map(c => c.find(text)).find(c => c); }
}

function page() {
    const boxes = { txt_chkin: new Element('input'), txt_chkout: new Element('input') };
    const alerts = [];
    const document = { body: new Element('body'), getElementById: id => boxes[id], createElement: tag => new Element(tag) };
    const window = { document, alert: message => alerts.push(message) };
    vm.runInNewContext(fs.readFileSync(__dirname + '/../src/jsclass/calender.js', 'utf8'), window);
    return { window, boxes, alerts, click: text => document.body.find(text).onclick() };
}

test('each calendar icon puts the picked day into its own box as mm/dd/yyyy', () => {
    const p = page();
    p.boxes.txt_chkout.value = '12/20/2026';
    p.window.cal_show(1); p.window.CalOpenerSet('CO');
    p.click('&gt;'); p.click('5');
    assert.strictEqual(p.boxes.txt_chkout.value, '01/05/2027');
    p.window.cal_show(0); p.window.CalOpenerSet('CI');
    p.click('28');
    const today = new Date();
    assert.strictEqual(p.boxes.txt_chkin.value, String(today.getMonth() + 1).padStart(2, '0') + '/28/' + today.getFullYear());
    assert.strictEqual(p.boxes.txt_chkout.value, '01/05/2027');
});

test('a check-out date before the check-in date is refused with the message', () => {
    const p = page();
    const message = 'CheckOut date must not be less than CheckIn date !';
    p.boxes.txt_chkin.value = '12/20/2026';
    p.boxes.txt_chkout.value = '12/19/2026';
    assert.strictEqual(p.window.chk_date('txt_chkin', 'txt_chkout', message), false);
    assert.deepStrictEqual(p.alerts, [message]);
    p.boxes.txt_chkout.value = '01/02/2027';
    assert.strictEqual(p.window.chk_date('txt_chkin', 'txt_chkout', message), true);
    assert.strictEqual(p.alerts.length, 1);
});
