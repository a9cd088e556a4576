// OpenModal(url, width, height): the url in a window of that size; the page behind is shaded until it closes.
function OpenModal(url, width, height) {
    var veil = document.createElement("div");
    veil.className = "modalveil";
    document.body.appendChild(veil);
    dhtmlwindow.open(url, width, height).onclose = function () { document.body.removeChild(veil); };
}
