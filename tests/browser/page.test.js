// The page that xlfviewer writes, viewed in Debian's headless Chromium: locked and exact rows look
// distinct, and the two checkboxes hide them.
const test = require('node:test');
const assert = require('node:assert');
const fs = require('fs');
const os = require('os');
const path = require('path');
const { execFileSync } = require('child_process');
const { chromium } = require('playwright-core');

test('locked and exact rows look distinct and can be hidden', async () => {
	const file = path.join(fs.mkdtempSync(path.join(os.tmpdir(), 'xlfviewer-')), 'view.sdlxliff');
	const unit = (id, seg) => '<trans-unit id="' + id + '"><source>s</source><target>t</target><sdl:seg-defs>' + seg + '</sdl:seg-defs></trans-unit>';
	fs.writeFileSync(file, '<?xml version="1.0"?><xliff version="1.2" xmlns:sdl="http://sdl.com/FileTypes/SdlXliff/1.0"><file><body>' +
		unit(1, '<sdl:seg percent="100" locked="true"/>') + unit(2, '<sdl:seg percent="100"/>') + unit(3, '<sdl:seg locked="true"/>') + unit(4, '') +
		'</body></file></xliff>');
	execFileSync('dotnet', ['run', '--no-build', '--project', path.join(__dirname, '../../xlfviewer'), '--', file]);
	const browser = await chromium.launch({ executablePath: '/usr/bin/chromium',
		args: ['--no-sandbox', '--disable-gpu', '--disable-background-networking', '--disable-component-update', '--disable-sync'] });
	try {
		const page = await browser.newPage();
		await page.goto('file://' + file + '.html');
		const looks = await page.$$eval('tbody tr', rows => rows.map(r => getComputedStyle(r).backgroundColor + getComputedStyle(r).color));
		assert.strictEqual(new Set(looks).size, 4);
		const visible = () => page.$$eval('tbody tr', rows => rows.filter(r => r.offsetParent).map(r => r.cells[0].textContent).join());
		await page.click('#hide-locked');
		assert.strictEqual(await visible(), '2,4');
		await page.click('#hide-exact');
		assert.strictEqual(await visible(), '4');
		await page.click('#hide-locked');
		assert.strictEqual(await visible(), '3,4');
	} finally {
		await browser.close();
	}
});
