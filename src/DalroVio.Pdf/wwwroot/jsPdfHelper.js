// Draws a PdfDocumentDefinition with jsPDF and jspdf-autotable, in points, after the same
// conversion to pdfmake's document definition that pdfMakeHelper makes.
window.jsPdfHelper = (() => {
    // [left, top, right, bottom] from a number, [horizontal, vertical] or [left, top, right, bottom].
    const sides = value => {
        const list = [].concat(value ?? 0);
        return [0, 1, 2, 3].map(index => list[index % list.length]);
    };
    const nodeOf = node => Array.isArray(node) ? { stack: node } : node !== null && typeof node === 'object' ? node : { text: node };
    const textOf = node => [].concat(node.text).map(part => part?.text ?? part).join('').replace(/\n$/, '');
    const fontStyleOf = style => style.bold ? (style.italics ? 'bolditalic' : 'bold') : style.italics ? 'italic' : 'normal';
    const shift = (style, free) => style.alignment === 'center' ? free / 2 : style.alignment === 'right' ? free : 0;

    const create = pdfData => {
        const definition = pdfMakeHelper.toDefinition(pdfData);
        const { styles = {}, images = {}, pageSize = 'a4', defaultStyle = {} } = definition;
        const doc = new jspdf.jsPDF({
            unit: 'pt', format: pageSize, compress: definition.compress,
            orientation: definition.pageOrientation ?? (Array.isArray(pageSize) && pageSize[0] > pageSize[1] ? 'landscape' : 'portrait')
        });
        doc.setDocumentProperties(definition.info ?? {});
        const [left, top, right, bottom] = sides(definition.pageMargins ?? 40);
        const pageWidth = doc.internal.pageSize.getWidth(), pageHeight = doc.internal.pageSize.getHeight();
        const bodyWidth = pageWidth - left - right;
        const page = () => doc.getCurrentPageInfo().pageNumber;
        const namedStyleOf = node => [].concat(node.style ?? []).reduce((all, name) => ({ ...all, ...styles[name] }), {});
        let y = top, flowing = true;

        // Before something of the given height, goes on to the next page when it would pass the bottom margin.
        const room = height => {
            if (!flowing || y + height <= pageHeight - bottom) return;
            page() < doc.getNumberOfPages() ? doc.setPage(page() + 1) : doc.addPage();
            y = top;
        };

        // Draws a node from y down, at x in the given width, with the style that it inherits.
        const draw = (node, x, width, inherited) => {
            node = nodeOf(node);
            const named = namedStyleOf(node);
            const style = { ...inherited, ...named, ...node };
            const [marginLeft, marginTop, marginRight, marginBottom] = sides(node.margin ?? named.margin);
            x += marginLeft;
            width -= marginLeft + marginRight;
            y += marginTop;
            if (node.stack) {
                node.stack.forEach(child => draw(child, x, width, style));
            } else if (node.columns) {
                const sized = node.columns.filter(column => typeof column?.width === 'number');
                const share = (width - sized.reduce((sum, column) => sum + column.width, 0)) / (node.columns.length - sized.length);
                const [startPage, startY] = [page(), y];
                let [endPage, endY] = [startPage, startY];
                for (const column of node.columns) {
                    const columnWidth = typeof column?.width === 'number' ? column.width : share;
                    doc.setPage(startPage);
                    y = startY;
                    draw(column, x, columnWidth, style);
                    x += columnWidth;
                    if (page() > endPage || (page() === endPage && y > endY)) [endPage, endY] = [page(), y];
                }
                doc.setPage(endPage);
                y = endY;
            } else if (node.image) {
                const data = images[node.image] ?? node.image;
                if (!String(data).startsWith('data:')) throw new Error(`Invalid image: '${node.image}' is not in images`);
                const picture = doc.getImageProperties(data);
                const imageWidth = node.width ?? (node.height ? node.height * picture.width / picture.height : picture.width);
                const imageHeight = node.height ?? imageWidth * picture.height / picture.width;
                room(imageHeight);
                doc.addImage(data, x + shift(style, width - imageWidth), y, imageWidth, imageHeight);
                y += imageHeight;
            } else if (node.table) {
                const cell = content => {
                    const cellNode = nodeOf(content), cellStyle = { ...style, ...namedStyleOf(cellNode), ...cellNode };
                    return { content: textOf(cellNode), styles: {
                        fontStyle: fontStyleOf(cellStyle), fontSize: cellStyle.fontSize ?? 12,
                        textColor: cellStyle.color ?? 'black', halign: cellStyle.alignment ?? 'left' } };
                };
                const body = node.table.body.map(row => row.map(cell));
                // An "auto" column is as wide as its widest cell and its padding; "*" columns share what is left.
                const contentWidth = index => Math.max(...body.map(row => row[index]
                    ? doc.setFont('helvetica', row[index].styles.fontStyle).setFontSize(row[index].styles.fontSize).getTextWidth(row[index].content) + 11 : 0));
                doc.autoTable({
                    startY: y, tableWidth: width, margin: { left: x, right: pageWidth - x - width, top, bottom },
                    theme: 'grid', styles: { lineColor: 'black', fillColor: false }, body,
                    columnStyles: (node.table.widths ?? []).map((cellWidth, index) =>
                        ({ cellWidth: cellWidth === '*' ? 'auto' : cellWidth === 'auto' ? contentWidth(index) : cellWidth }))
                });
                y = doc.lastAutoTable.finalY;
            } else {
                const fontSize = style.fontSize ?? 12, lineHeight = fontSize * 1.15;
                const font = () => doc.setFont('helvetica', fontStyleOf(style)).setFontSize(fontSize).setTextColor(style.color ?? 'black');
                font();
                for (const line of doc.splitTextToSize(textOf(node), width)) {
                    room(lineHeight);
                    font(); // a new page's background may have changed the font
                    doc.text(line, x + shift(style, width), y, { baseline: 'top', align: style.alignment ?? 'left', maxWidth: width });
                    y += lineHeight;
                }
            }
            y += marginBottom;
        };

        // Draws a node outside the flow of the content, at a fixed place on the current page.
        const fixed = (node, x, atY, width) => {
            if (!node) return;
            const [savedY, savedFlowing] = [y, flowing];
            [y, flowing] = [atY, false];
            draw(node, x, width, defaultStyle);
            [y, flowing] = [savedY, savedFlowing];
        };

        fixed(definition.background, 0, 0, pageWidth);
        doc.internal.events.subscribe('addPage', () => fixed(definition.background, 0, 0, pageWidth));
        draw(definition.content, left, bodyWidth, defaultStyle);
        for (let number = 1; number <= doc.getNumberOfPages(); number++) {
            doc.setPage(number);
            fixed(definition.header, left, 0, bodyWidth);
            fixed(definition.footer, left, pageHeight - bottom, bodyWidth);
        }
        return doc;
    };

    return {
        printPdfNewTab: pdfData => { window.open(create(pdfData).output('bloburl')); },
        printPdfB64: pdfData => btoa(create(pdfData).output()),
        printPdfDownload: pdfData => { create(pdfData).save(); }
    };
})();
