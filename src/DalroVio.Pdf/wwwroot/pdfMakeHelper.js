// Draws a PdfDocumentDefinition, as Blazor's JSInterop sends it, with pdfmake.
window.pdfMakeHelper = (() => {
    // Lower-cases the first letter of every key and drops null values; the names
    // directly under styles and images stay as the caller wrote them.
    const convert = (value, keepNames) => {
        if (Array.isArray(value)) return value.map(item => convert(item));
        if (value === null || typeof value !== 'object') return value;
        const result = {};
        for (const [key, item] of Object.entries(value)) {
            const name = keepNames ? key : key.charAt(0).toLowerCase() + key.slice(1);
            if (item !== null) result[name] = convert(item, !keepNames && (name === 'styles' || name === 'images'));
        }
        return result;
    };

    // Turns the data into pdfmake's document definition; shared with jsPdfHelper.
    const toDefinition = pdfData => {
        const { pageSettings, ...definition } = convert(pdfData);
        return { ...pageSettings, ...definition };
    };

    const create = pdfData => pdfMake.createPdf(toDefinition(pdfData));

    return {
        toDefinition,
        printPdfNewTab: pdfData => create(pdfData).open(),
        printPdfB64: pdfData => create(pdfData).getBase64(),
        printPdfDownload: pdfData => create(pdfData).download()
    };
})();
