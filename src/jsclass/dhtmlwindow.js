// A window over the page: a title bar with a close button, and the url in a frame.
var dhtmlwindow = {
    open: function (url, width, height) {
        var win = document.createElement("div");
        win.className = "modalwindow";
        win.style.width = width;
        win.innerHTML = '<div class="modaltitle"><span class="modalclose" title="Close">X</span></div>'
            + '<iframe frameborder="0" style="width:100%;height:' + height + '"></iframe>';
        win.getElementsByTagName("iframe")[0].src = url;
        win.getElementsByTagName("span")[0].onclick = function () { dhtmlwindow.close(win); };
        document.body.appendChild(win);
        return win;
    },
    close: function (win) {
        document.body.removeChild(win);
        if (win.onclose) win.onclose();
    }
};
