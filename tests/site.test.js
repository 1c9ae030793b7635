// The jobs through the example site as example/start serves it; each page finds its control
// through the module's manifest.
const { test, before } = require('node:test');
const assert = require('node:assert');
const site = `http://127.0.0.1:${process.env.PORT || 8080}/Default.aspx?mid=`;

before(async () => {
	for (let i = 0; i < 120; i++) {
		try {
			if ((await fetch(site + '1')).ok) {
				return;
			}
		} catch (e) {
		}
		await new Promise(resolve => setTimeout(resolve, 1000));
	}
});

async function view(mid) {
	const page = await (await fetch(site + mid)).text();
	const [, settings, targets] = page.match(/<div id="\w+_toolTipManager" ([^>]*)>([\s\S]*?)<\/div>/);
	return { settings, targets: [...targets.matchAll(/data-target="([^"]*)"/g)].map(m => m[1]) };
}

// Loads the settings form, then, given fields, posts them with Update as a browser would.
async function settings(mid, fields) {
	const page = await (await fetch(site + mid + '&ctl=Settings')).text();
	if (!fields) {
		return page;
	}
	const form = new URLSearchParams();
	for (const [, name, value] of page.matchAll(/type="hidden" name="(__\w+)" id="\w+" value="([^"]*)"/g)) {
		form.set(name, value);
	}
	for (const [key, value] of Object.entries(fields)) {
		form.set(page.match(new RegExp(`name="([^"]*\\$${key})"`))[1], value);
	}
	form.set('update', 'Update');
	return (await fetch(site + mid + '&ctl=Settings', { method: 'POST', body: form })).text();
}

test('the view carries the saved settings, and the target IDs in order only while auto-tooltipify is off', async () => {
	assert.deepStrictEqual(await view(101), { settings: 'data-hide-event="Default" data-relative-to="Mouse" data-enable-shadow="False" data-auto-tooltipify="False"', targets: [] });
	await settings(101, { txtClientIDs: 'c,a,b', chkEnableShadow: 'on', ddlRelativeTo: '1', ddlHideEvent: '4' });
	assert.deepStrictEqual(await view(101), { settings: 'data-hide-event="ManualClose" data-relative-to="Element" data-enable-shadow="True" data-auto-tooltipify="False"', targets: ['c', 'a', 'b'] });
	await settings(101, { txtClientIDs: 'c,a,b', chkAutoTooltipify: 'on', ddlRelativeTo: '2', ddlHideEvent: '8' });
	assert.deepStrictEqual(await view(101), { settings: 'data-hide-event="LeaveTargetAndToolTip" data-relative-to="BrowserWindow" data-enable-shadow="False" data-auto-tooltipify="True"', targets: [] });
});

test('the settings form shows the stored values, the localized choices with the stored one selected, and the scripts', async () => {
	await settings(102, { txtClientIDs: 'x,y', chkAutoTooltipify: 'on', ddlRelativeTo: '1', ddlHideEvent: '2' });
	const page = await settings(102);
	const input = id => page.match(new RegExp(`<input [^>]*id="\\w+_${id}"[^>]*>`))[0];
	assert.match(input('txtClientIDs'), /value="x,y"/);
	assert.match(input('chkAutoTooltipify'), /checked="checked"/);
	assert.doesNotMatch(input('chkEnableShadow'), /checked/);
	const choices = [...page.matchAll(/<option value="(\d)"( selected="selected")?>\s*([^<]*?)\s*</g)].map(m => m[1] + (m[2] ? '*' : '') + m[3]);
	assert.deepStrictEqual(choices, ['2Browser Window', '1*Element', '0Mouse', '1Default', '8Leave Target And ToolTip', '2*Leave ToolTip', '4Manual Close']);
	assert.match(page, /<script src="\/DesktopModules\/CYVANIXTooltip\/Scripts\/CYVANIXScript.js"/);
	assert.match(page, /CYVANIXTooltipSettingsStartupScript = function\(\) \{disableControl\('(\w+_chkAutoTooltipify)',true, '\w+_txtClientIDs'\);\};CYVANIXTooltipSettingsStartupScript\(\);Sys.WebForms.PageRequestManager.getInstance\(\).add_endRequest/);
});

test('Update saves every field; a RelativeTo that is not a number shows the error and saves nothing', async () => {
	let page = await settings(103, { txtClientIDs: 'p', ddlRelativeTo: '1', ddlHideEvent: '2' });
	assert.doesNotMatch(page, /dnnFormValidationSummary/);
	page = await settings(103, { txtClientIDs: 'q', chkEnableShadow: 'on', ddlRelativeTo: '', ddlHideEvent: '4' });
	assert.match(page, /<div class="dnnFormMessage dnnFormValidationSummary">Conversion from string &quot;&quot; to type &#39;Integer&#39; is not valid.<\/div>/);
	assert.deepStrictEqual(await view(103), { settings: 'data-hide-event="LeaveToolTip" data-relative-to="Element" data-enable-shadow="False" data-auto-tooltipify="False"', targets: ['p'] });
});
