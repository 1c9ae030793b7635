// disableControl from the module's script, with the least document that it needs.
const { test } = require('node:test');
const assert = require('node:assert');
const fs = require('node:fs');
const vm = require('node:vm');

test('disableControl disables the target while the checkbox is ticked, and enables it when unticked', () => {
	const controls = { chk: { checked: true }, txt: { disabled: false } };
	const page = { document: { getElementById: id => controls[id] } };
	vm.runInNewContext(fs.readFileSync(__dirname + '/../src/CYVANIX/CYVANIXTooltip/Scripts/CYVANIXScript.js', 'utf8'), page);
	page.disableControl('chk', true, 'txt');
	assert.strictEqual(controls.txt.disabled, true);
	controls.chk.checked = false;
	page.disableControl('chk', true, 'txt');
	assert.strictEqual(controls.txt.disabled, false);
});
