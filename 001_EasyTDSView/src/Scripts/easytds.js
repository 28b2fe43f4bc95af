// Shared client script of the EasyTDS pages: grid loading through each page's GridCommand page method,
// and the dialog/callback functions that the code-behind's script strings call.
(function (w) {
    function pageUrl() { return w.location.pathname; }

    // POST Page.aspx/GridCommand {command, gridId, args}; the answer comes under d.
    function gridCommand(command, gridId, args, done) {
        var x = new XMLHttpRequest();
        x.open('POST', pageUrl() + '/GridCommand', true);
        x.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
        x.onload = function () {
            var res = null;
            try { res = JSON.parse(x.responseText); } catch (e) { }
            if (done) done(res && res.d !== undefined ? res.d : res, x.status);
        };
        x.send(JSON.stringify({ command: command, gridId: gridId, args: args || {} }));
    }

    function rowsOf(data) {
        if (typeof data === 'string') { try { data = JSON.parse(data); } catch (e) { return []; } }
        if (data && data.rows) data = data.rows;
        return Array.isArray(data) ? data : [];
    }

    // Fills the grid's table (<ClientID>_table) with the rows that GridCommand("loadData") returns.
    function loadGrid(gridId, args, done) {
        gridCommand('loadData', gridId, args || {}, function (d) {
            var table = document.getElementById(gridId + '_table') || document.getElementById(gridId);
            if (table) {
                var fields = [].map.call(table.querySelectorAll('th[data-field]'), function (th) { return th.getAttribute('data-field'); });
                var body = table.tBodies[0] || table.appendChild(document.createElement('tbody'));
                body.innerHTML = '';
                rowsOf(d && d._data).forEach(function (row) {
                    var tr = body.insertRow(-1);
                    var cols = fields.length ? fields : Object.keys(row);
                    cols.forEach(function (f) { tr.insertCell(-1).textContent = row[f] == null ? '' : row[f]; });
                });
            }
            if (done) done(d);
        });
    }

    w.EasyTDS = { gridCommand: gridCommand, loadGrid: loadGrid };

    // Dialog plumbing: pages open child pages as dialogs (iframes or windows) and close them through these.
    w.setValue = function () { };
    w.executeScript = function (fn) { if (typeof fn === 'function') fn(); else if (fn) (new Function(fn))(); };
    w.deleteDialogWindow = function (fn) {
        var frames = document.querySelectorAll('iframe.dialog');
        if (frames.length) frames[frames.length - 1].parentNode.removeChild(frames[frames.length - 1]);
        if (fn) w.executeScript(fn);
    };
    w.RadWindow = {
        CloseWindow: function () {
            var p = w.parent && w.parent !== w ? w.parent : w.opener;
            if (p && p.deleteDialogWindow) p.deleteDialogWindow('');
            return { NeedRefresh: function () { if (p && p.location) p.location.reload(); } };
        }
    };
})(window);
