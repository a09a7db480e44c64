// Starts the example app on 127.0.0.1, drives it in Debian's Chromium and reads the PDFs with pdftotext.
import { test, before, after } from 'node:test';
import assert from 'node:assert/strict';
import { spawn, execFileSync } from 'node:child_process';
import { mkdtempSync, readFileSync, writeFileSync } from 'node:fs';
import { tmpdir } from 'node:os';
import { join } from 'node:path';
import { chromium } from 'playwright-core';

const title = 'Relatório de teste', lines = ['Primeira linha', 'Segunda linha'];
let app, browser, url;

function assertPrinted(bytes) {
    const file = join(mkdtempSync(join(tmpdir(), 'e2e-')), 'printed.pdf');
    writeFileSync(file, bytes);
    const text = execFileSync('pdftotext', [file, '-']).toString();
    for (const expected of [title, ...lines]) assert.ok(text.includes(expected), `"${expected}" not in: ${text}`);
}

before(async () => {
    app = spawn('dotnet', ['run', '--project', 'examples/DalroVio.Pdf.Example', '--urls', 'http://127.0.0.1:0'],
        { cwd: new URL('../..', import.meta.url), detached: true, stdio: ['ignore', 'pipe', 'inherit'] });
    url = await new Promise((resolve, reject) => {
        app.stdout.on('data', data => { const match = /Now listening on: (\S+)/.exec(data); if (match) resolve(match[1]); });
        app.on('exit', code => reject(new Error(`the example exited with ${code}`)));
    });
    browser = await chromium.launch({ executablePath: '/usr/bin/chromium',
        args: ['--no-sandbox', '--disable-gpu', '--disable-background-networking', '--disable-component-update', '--disable-sync'] });
});

after(async () => {
    await browser?.close();
    process.kill(-app.pid);
});

for (const key of ['pdfmake', 'jspdf']) {
    test(`${key} printer`, async t => {
        const page = await browser.newPage();
        await page.goto(url);
        await page.selectOption('#printer', key);
        await page.fill('#title', title);
        await page.fill('#lines', lines.join('\n'));
        const result = page.locator('#result');

        await t.test('Base64', async () => {
            await page.click('#b64');
            await page.locator('#result', { hasText: /^JVBER/ }).waitFor();
            assertPrinted(Buffer.from(await result.textContent(), 'base64'));
        });
        await t.test('new tab', async () => {
            const [tab] = await Promise.all([page.waitForEvent('popup'), page.click('#newtab')]);
            await tab.waitForURL(/^blob:/);
            assertPrinted(Buffer.from(await page.evaluate(async blob => [...new Uint8Array(await (await fetch(blob)).arrayBuffer())], tab.url())));
        });
        await t.test('download', async () => {
            const [download] = await Promise.all([page.waitForEvent('download'), page.click('#download')]);
            assertPrinted(readFileSync(await download.path()));
        });
        await t.test('image name not in Images', async () => {
            await page.fill('#logo', 'semLogo');
            await page.click('#b64');
            await page.locator('#result', { hasText: /Invalid image/ }).waitFor();
        });
    });
}
