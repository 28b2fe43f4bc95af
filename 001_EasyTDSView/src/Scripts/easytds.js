// Shared client script of the EasyTDS pages: grid loading through each page's GridCommand page method,
// and the dialog/callback functions that the code-behind's script strings call.
(function (w) {
    var d = w.document;

    // POST Page.aspx/GridCommand {command, gridId, args} (and extra fields such as commandType); the answer
    // comes under d.
    function gridCommand(command, gridId, args, done, extra) {
        var x = new XMLHttpRequest();
        x.open('POST', w.location.pathname + '/GridCommand', true);
        x.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
        x.onload = function () {
            var res = null;
            try { res = JSON.parse(x.responseText); } catch (e) { }
            if (done) done(res && res.d !== undefined ? res.d : res, x.status);
        };
        var body = { command: command, gridId: gridId, args: args || {} };
        for (var k in extra || {}) body[k] = extra[k];
        x.send(JSON.stringify(body));
    }

    // Draws rows into a grid's table (<ClientID>_table): a cell per th[data-field], the row's key in data-key,
    // a leading check box when asked; or one cell with the error text. A click selects a row.
    function fillTable(t, rows, error, keyOf, checkBoxes) {
        var fields = [].map.call(t.querySelectorAll('th[data-field]'), function (th) { return th.getAttribute('data-field'); });
        var body = t.tBodies[0] || t.appendChild(d.createElement('tbody'));
        body.innerHTML = '';
        if (error) {
            var cell = body.insertRow(-1).insertCell(-1);
            cell.colSpan = fields.length + (checkBoxes ? 1 : 0) || 1;
            cell.textContent = error;
            return;
        }
        if (typeof rows === 'string') { try { rows = JSON.parse(rows); } catch (e) { rows = null; } }
        (Array.isArray(rows) ? rows : []).forEach(function (row) {
            var tr = body.insertRow(-1);
            tr.row = row;
            tr.setAttribute('data-key', keyOf(row));
            if (checkBoxes) tr.insertCell(-1).innerHTML = '<input type="checkbox" />';
            fields.forEach(function (f) { tr.insertCell(-1).textContent = row[f] == null ? '' : row[f]; });
            tr.onclick = function () {
                [].forEach.call(body.rows, function (r) { r.className = ''; });
                tr.className = 'selected';
            };
        });
    }

    // Child pages open as dialogs in an iframe; deleteDialogWindow closes the newest.
    function openDialog(url) {
        var f = d.createElement('iframe');
        f.className = 'dialog';
        f.src = url;
        f.style.cssText = 'position:fixed;top:5%;left:10%;width:80%;height:85%;background:#fff;border:1px solid #888';
        d.body.appendChild(f);
    }

    w.EasyTDS = { gridCommand: gridCommand, fillTable: fillTable, openDialog: openDialog };

    // Dialog plumbing: pages open child pages as dialogs (iframes or windows) and close them through these.
    w.setValue = function () { };
    w.executeScript = function (fn) { if (typeof fn === 'function') fn(); else if (fn) (new Function(fn))(); };
    w.deleteDialogWindow = function (fn) {
        var frames = d.querySelectorAll('iframe.dialog');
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

// Grid pages (company, user, role, region, branch, bank, employee, deductee, deductee-group and
// certificate-number pages): grids loaded and rows deleted through each page's GridCommand, toolbar commands that
// open the add/edit pages as dialogs, and the callbacks that those pages name when they close.
(function (w) {
    var d = w.document, E = w.EasyTDS;
    // HCONST paging keys that M_Bank.ToValue reads (HCONST.ORDER_BY, PAGE_NUMBER, ROWS_PER_PAGE)
    var bankPaging = { ORDER_BY: '', PAGE_NUMBER: 1, ROWS_PER_PAGE: 50, CurritemIndex: 0 };
    // per page: GridCommand load command and args, answer keys of the rows and of the error text, the row key
    // (else the grid's first ClientDataKeyNames), delete command, the key it reads and its other args, and the
    // pages that the toolbar commands open ({key} = the row's key, {Field} = a field of the row, {parent} = the
    // bank that Window.SetValue hands over as ParentId)
    var pages = {
        'View.aspx': { load: 'edit', del: 'delete', rows: 'jsonData', key: 'CompanyPid', delKey: '##@iID',
            args: { currentPage: 1 }, Add: 'Add.2.aspx', Edit: 'Add.2.aspx?iID={key}' },
        'CompanyGroup_View.aspx': { load: 'read', del: 'Delete', rows: 'Data', key: 'CompanygroupPid', delKey: 'CompanygroupPid',
            args: {}, Add: 'CompanyGroup_Add.aspx' },
        'ManageUsers.aspx': { load: 'ROW_DBLCLICK', del: 'DELETE', rows: 'Data', key: 'userPID', delKey: '##iID',
            args: { RowIndex: 0 }, Add: 'Add.aspx', Edit: 'Add.aspx?pgType=E&iID={key}' },
        'ManageRoles.aspx': { load: 'ROW_DBLCLICK', del: 'DELETE', rows: 'Data', key: 'userrolePID', delKey: 'id',
            args: { RowIndex: 0 }, Add: 'ManageRoles_Add.aspx', Edit: 'ManageRoles_Add.aspx?PageTypeKey=ITEM_INSERT&ID={key}' },
        'Region_View.aspx': { load: 'Region', del: 'command', rows: 'GridData', key: 'REGION_PID', delKey: 'REGION_PID',
            args: { TotalRecords: 0 }, Add: 'Region_Add.aspx', Edit: 'Region_Add.aspx?pagetype=edit&itemid={key}' },
        'Branch_View.aspx': { load: 'Data', del: 'Delete', rows: 'Data', key: 'BranchPid', delKey: 'ITEMCODE',
            args: { COUNT: 0 }, Add: 'Branch_Add.aspx?INIT=Change', Edit: 'Branch_Add.aspx?INIT=Add&ITEMCODE={key}' },
        'Bank_View.aspx': { load: 'loadData', del: 'delete', rows: '_data', key: 'BankPid', delKey: 'BankPid',
            args: bankPaging, Add: 'Bank_Add.aspx?PageType=Add', Edit: 'Bank_Add.aspx?PageType=Edit&ItemId={key}' },
        // the bank's branches
        'Bank_Add.aspx': { load: 'loadData', del: 'delete', rows: '_data', key: 'Bankbranchpid', delKey: 'BankBranchPid',
            args: bankPaging, Add: 'BankBranch_Add.aspx?PageType=Add&ParentId={parent}',
            Edit: 'BankBranch_Add.aspx?PageType=Edit&ParentId={parent}&ItemId={key}',
            Submit: 'BankBranch_Add.aspx?PageType=Submit&ParentId={parent}&ItemId={key}' },
        'Employee_View.aspx': { load: 'Update', args: { CommandType: 0 }, rows: 'ReturnVal', msg: 'ResultMsg',
            del: 'Delete', delKey: 'EmployeePid', Add: 'Employee_Add.aspx',
            Edit: 'Employee_Add.aspx?From=Modify&ItemID={key}', View: 'Employee_Add.aspx?From=View&ItemID={key}' },
        // GridCommand(command, gridId, commandType, args) answers [gridId, commandType, rows, CommandType]
        'EmployeeTest_View.aspx': { load: 'Update', args: { CommandSE: '', CommandType: 0 }, rows: 2, commandType: 'Rebind',
            del: 'Update', delKey: 'EmployeePid', delArgs: { CommandSE: 'Delete', CommandType: 0 } },
        'Deductee_View.aspx': { load: 'Rebind', args: { pageNo: 1 }, rows: 'hiddenValues', msg: 'message',
            del: 'Delete', delKey: 'id', Add: 'Deductee_Add.aspx',
            Edit: 'Deductee_Add.aspx?ptype=__cr&id={key}', View: 'Deductee_Add.aspx?ptype=__vw&id={key}' },
        // its commands and answer keys are hidden names (k.Select, k.Delete, k.ReturnArgs)
        'DeducteeGroup_View.aspx': { load: 'Select', args: {}, del: 'Delete', delKey: 'id', Add: 'DeducteeGroup_Add.aspx',
            Edit: 'DeducteeGroup_Add.aspx' },
        'TDSSectionNumber_View.aspx': { load: 'GETDATA', args: { totalrecords: 0 }, rows: 'ds', msg: 'msg',
            del: 'DELETECERTIFICATE', delKey: 'sectionpid',
            Edit: 'TDSSectionNumber_Add.aspx?pt=0&id={key}&secid={TDSSectionFID}&tmptanregid={TanRegistrationFID}',
            View: 'TDSSectionNumber_Add.aspx?pt=1&id={key}&secid={TDSSectionFID}&tmptanregid={TanRegistrationFID}' }
    };

    function page() { return pages[w.location.pathname.split('/').pop()]; }
    function table() { return d.getElementById('dgData_table'); }
    function parentId() { return w.ParentId || (w.parent && w.parent.ParentId) || ''; }
    function copy(a, b) { var o = {}, k; for (k in a) o[k] = a[k]; for (k in b || {}) o[k] = b[k]; return o; }

    // the page method, with commandType for the pages whose GridCommand takes it
    function call(p, command, args, done) {
        E.gridCommand(command, 'dgData', args, done, p.commandType === undefined ? null : { commandType: p.commandType });
    }

    // rows of the answer into the grid, or the error text of the answer
    function fill(p, res, status) {
        var t = table();
        if (!t) return;
        var key = p.key || (t.getAttribute('data-keys') || '').split(',')[0];
        var error = status >= 400 || !res ? (res && res.Message ? res.Message : 'Error ' + status)
            : (String(res.ResultType || res.resultType || res.result) === 'Error' ? res[p.msg] : '');
        E.fillTable(t, error || p.rows === undefined ? null : res[p.rows], error,
            function (row) { return row[key] == null ? '' : row[key]; });
    }

    function reloadGrid() {
        var p = page(), g = d.getElementById('dgData');
        if (p && table() && !g.hasAttribute('disabled')) call(p, p.load, copy(p.args), function (res, status) { fill(p, res, status); });
    }

    function selected() { return d.querySelector('#dgData_table tbody tr.selected'); }

    // toolbar commands (and the Delete key on a selected row): Add/Edit/View/Submit open their page,
    // Delete runs the page's delete command
    function command(name) {
        var p = page(), tr = selected();
        if (!p) return false;
        if (name === 'Delete') {
            if (!tr) return true;
            var a = copy(p.delArgs);
            a[p.delKey] = tr.getAttribute('data-key');
            call(p, p.del, a, function (res, status) { if (status >= 400) fill(p, res, status); else reloadGrid(); });
            return true;
        }
        var url = p[name];
        if (!url) return false;
        url = url.replace('{parent}', parentId());
        if (url.indexOf('{') >= 0) {
            if (!tr) return true;
            url = url.replace(/\{(\w+)\}/g, function (m, f) {
                return encodeURIComponent(f === 'key' ? tr.getAttribute('data-key') : (tr.row[f] == null ? '' : tr.row[f]));
            });
        }
        E.openDialog(url);
        return true;
    }

    // enabled toolbar buttons render a link
    d.addEventListener('click', function (e) {
        var li = e.target.closest ? e.target.closest('#RadToolBar1 li[data-command]') : null;
        if (li && li.querySelector('a') && command(li.getAttribute('data-command'))) e.preventDefault();
    });
    d.addEventListener('keydown', function (e) {
        if (e.key === 'Delete' && page() && selected()) command('Delete');
    });
    d.addEventListener('DOMContentLoaded', reloadGrid);

    // Callbacks that the dialogs name when they close: they reload the grid of the page that runs them,
    // or of the page that opened the dialog.
    function refresh() {
        if (page() && table()) reloadGrid();
        else if (w.parent !== w && w.parent.refresher) w.parent.refresher();
    }
    w.refresher = refresh;              // Employee_Add, EmployeeTest_Add
    w.deductee = refresh;               // Deductee_Add
    w.TDSSectionNumber_View = refresh;  // TDSSectionNumber_Add
    w.Region = refresh;                 // Region_Add: Keys.Region.FormName
    w.Branch = refresh;                 // Branch_Add: Constants._BRANCH
    if (!w.REFRESH) w.REFRESH = refresh;  // ManageRoles_Add: RadWindow.REFRESH
    // Add.aspx / Add.2.aspx call it as "setValueWithprm()();"
    w.setValueWithprm = function () { refresh(); return function () { }; };

    // Add.aspx: the "change password" box clears the password and its message
    w.u_clearBoxAndValidator = function (boxId, vldId) {
        var box = d.getElementById(boxId), vld = d.getElementById(vldId);
        if (box) box.value = '';
        if (vld) vld.innerHTML = '';
    };

    // onclick of the submit buttons (InputValidations.Validate_And_Submit); the rules are checked on the
    // server (ValidationFailed), so the button submits, running the named custom function first
    if (!w.ValidateAndSubmit) {
        w.ValidateAndSubmit = function (btn, fn, customFirst) {
            return !(fn && typeof w[fn] === 'function' && w[fn](btn) === false);
        };
    }
})(window);
// Payment, computation, challan and bulk-delete pages: grids filled through the page's
// GridCommand by the page's own script, the challan print and the challan page's key and radio handlers.
(function (w) {
    var d = w.document, E = w.EasyTDS;

    // Runs the page's GridCommand and fills <gridId>_table with the rows that the answer holds under
    // dataKey (a check box per row, its ClientDataKeyNames values in data-key), or with the error text.
    w.gridFill = function (command, gridId, args, dataKey, done) {
        E.gridCommand(command, gridId, args, function (res, status) {
            var t = d.getElementById(gridId + '_table');
            if (t) {
                var keys = (t.getAttribute('data-keys') || '').split(',').filter(Boolean);
                E.fillTable(t, res && res[dataKey], status >= 400 || !res ? (res && res.Message ? res.Message : 'Error ' + status) : '',
                    function (row) { return keys.map(function (k) { return row[k] == null ? '' : row[k]; }).join(','); }, true);
            }
            if (done) done(res, status);
        });
    };

    // The data-key values of the rows checked in a grid that gridFill drew, comma separated.
    w.gridKeys = function (gridId) {
        return [].map.call(d.querySelectorAll('#' + gridId + '_table tbody tr'), function (tr) {
            var box = tr.querySelector('input[type=checkbox]');
            return box && box.checked ? tr.getAttribute('data-key') : null;
        }).filter(function (k) { return k != null; }).join(',');
    };

    // TDSChallan_View's print: the report and the key of its stored parameters go to Print.aspx (the
    // report takes its parameters from the store). Window.Execute calls the result, so a function is returned.
    w.OpenPDFReport = function (reportName, paramKey) {
        w.open('Print.aspx?reportname=' + encodeURIComponent(reportName) + '&reportParams=' + encodeURIComponent(paramKey) + '&fromSP=true', '_blank');
        return function () { };
    };

    // TDSChallan_Add: amount boxes take digits, one point and editing keys.
    w.validateKeys = function (box) {
        var e = w.event || {}, k = e.key || '';
        if (k.length !== 1 || e.ctrlKey || e.metaKey) return true;
        return /[0-9]/.test(k) || (k === '.' && String(box.value).indexOf('.') < 0);
    };

    // TDSChallan_Add: the chosen payment mode (rdoCash, rdoCheque, rdoTransfer) goes into hdnRdo.
    w.SetRadio = function (radio) {
        var hdn = d.getElementById('hdnRdo');
        if (hdn) hdn.value = radio.id.replace(/^rdo/, '');
        return true;
    };
})(window);

// Registers, certificates, statistics and Print.
(function (w) {
    var d = w.document, E = w.EasyTDS;

    // The registers hand Window.Execute a report query string, not a script: "reportname=<file>&reportParams=<key>
    // &reportPath=..", "w=..&h=..&v=FBBReportControl&t=<title>&a=<key>&r=0" or "~/TDSReport/ReportViewer.aspx?
    // PageName=..&URL=<key>". The report opens in Print.aspx with its name (when given; else Print takes it from
    // the stored parameters) and its parameter key; these reports come from stored procedures.
    E.openReport = function (spec) {
        var q = {};
        spec.split('?').pop().split('&').forEach(function (p) {
            var i = p.indexOf('=');
            if (i > 0) q[p.substring(0, i)] = p.substring(i + 1);
        });
        var key = q.reportParams || q.a || q.URL;
        if (!key) return false;
        var url = 'Print.aspx?' + (q.reportname ? 'reportname=' + encodeURIComponent(q.reportname) + '&' : '')
            + 'reportParams=' + encodeURIComponent(key) + '&fromSP=true';
        E.openDialog(url);
        return true;
    };

    // Window.Execute writes "var callback=function(){<string>();};", which cannot run when the string is no
    // script: such a block is read back from the page and its string opened as a report.
    d.addEventListener('DOMContentLoaded', function () {
        [].forEach.call(d.scripts, function (s) {
            var m = /var callback=function\(\)\{([\s\S]*?)\(\);\};/.exec(s.text);
            if (!m) return;
            try { new Function(m[1] + '();'); } catch (e) { E.openReport(m[1]); }
        });
    });

    // Export.aspx/ExportToCSV: writes the data set named by Method to a CSV file and answers its path.
    E.exportCSV = function (method) {
        var x = new XMLHttpRequest();
        x.open('POST', 'Export.aspx/ExportToCSV', true);
        x.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
        x.onload = function () {
            var r = null;
            try { r = JSON.parse(x.responseText); } catch (e) { }
            alert(r && r.d && r.d.DownloadPath ? r.d.DownloadPath : (r && r.Message) || ('Error ' + x.status));
        };
        x.send(JSON.stringify({ args: { Method: method } }));
    };

    // Grid pages: the GridCommand command that loads dgData, the answer key of its rows, the arguments the page
    // method reads, and the toolbar commands (Delete runs DELETECERTIFICATE on the selected row).
    function val(id) { var e = d.getElementById(id); return e ? e.value : ''; }
    var pages = {
        'TDSSavedCertificate_View.aspx': { load: 'GETDATA', data: 'ds', key: 'ID', args: function () {
            return { SectionID: val('CboSection'), QuarterID: val('cboQuarter'), totalrecords: 0 }; } },
        'ListOfInvalidPAN_View.aspx': { load: 'Load', data: 'Return', args: function () { return { PageNo: 0, PageSize: 50, TotalItems: 0 }; },
            Export: 'ExportInvalidPAN' },
        'TDSDetails_View.aspx': { load: '_GetList', data: '_Data', args: function () {
            return { _Filter: val('hdnFilter'), Status: 0, PageNo: 0, PageSize: 50 }; } },
        'TDSChallanStatistics_View.aspx': { load: '_GetList', data: '_Data', args: function () {
            return { Section_Id: val('CboSection'), Status: 0, PageNo: 0, PageSize: 50 }; }, Export: 'ExportChallanStatistics' }
    };
    function page() { return pages[w.location.pathname.split('/').pop()]; }

    function fill(p, res, status) {
        var table = d.getElementById('dgData_table');
        if (table) E.fillTable(table, res && res[p.data], status >= 400 ? (res && res.Message) || ('Error ' + status) : '',
            function (row) { return p.key && row[p.key] != null ? row[p.key] : ''; });
    }

    function load() {
        var p = page();
        if (p && d.getElementById('dgData')) E.gridCommand(p.load, 'dgData', p.args(), function (res, status) { fill(p, res, status); });
    }
    E.i10 = { load: load };
    d.addEventListener('DOMContentLoaded', load);

    d.addEventListener('click', function (e) {
        var li = e.target.closest ? e.target.closest('li[data-command]') : null;
        var p = page(), cmd = li && li.getAttribute('data-command');
        if (!li) return;
        if (cmd === 'Save' && d.getElementById('btnAddRecord')) { d.getElementById('btnAddRecord').click(); e.preventDefault(); return; }
        if (!p) return;
        if (cmd === 'Refresh') load();
        else if (cmd === 'Export' && p.Export) E.exportCSV(p.Export);
        else if (cmd === 'Delete') {
            var tr = d.querySelector('#dgData_table tbody tr.selected');
            if (tr) E.gridCommand('DELETECERTIFICATE', 'dgData', { ID: tr.getAttribute('data-key') }, function (res, status) {
                if (status >= 400 || (res && res.result && res.result !== 'Success')) alert((res && (res.msg || res.Message)) || ('Error ' + status)); else load();
            });
        }
        else return;
        e.preventDefault();
    });

    // Print: an exported report (hdnFile, in the temporary folder) is offered for download.
    d.addEventListener('DOMContentLoaded', function () {
        var f = d.getElementById('hdnFile');
        if (f && f.value && d.getElementById('pnlReportFrame')) {
            var a = d.createElement('a');
            a.href = 'Temp/' + f.value;
            a.textContent = f.value;
            d.getElementById('pnlReportFrame').appendChild(a);
        }
    });

    // Callbacks that the register, certificate and statistics pages name when they close (Window.Close): the
    // opener reloads its grid or itself.
    function reload() { if (page()) load(); else w.location.reload(); }
    ['Certificate', 'CertificateNotIssued', 'pnlForm', 'radMessageWindow', '_Refresh', 'TemplateId'].forEach(function (n) {
        if (!w[n]) w[n] = reload;
    });
})(window);

// Data import and Tally import pages.
(function (w) {
    var d = w.document;

    // DataImportUtility: rdoMasters/rdoComputation onclick ("javascript:checkSource();") shows the entity or
    // the computation choices.
    w.checkSource = function () {
        var masters = d.querySelector('input[type=radio][id$="rdoMasters"]');
        var m = d.querySelector('[id$="pnlMasters"]'), c = d.querySelector('[id$="pnlComputation"]');
        var on = !masters || masters.checked;
        if (m) m.style.display = on ? '' : 'none';
        if (c) c.style.display = on ? 'none' : '';
    };

    // DataImportUtility_validator: a click on a row of the grid marks it; btnDelete sends the marked rows'
    // indexes in the hidden field that btnDelete_Click reads.
    d.addEventListener('click', function (e) {
        var tr = e.target.closest ? e.target.closest('tr') : null;
        var table = tr ? tr.closest('table') : null;
        if (!table || !d.getElementById('hdnDeleteIds') || !tr.parentNode || tr.parentNode.tagName !== 'TBODY') return;
        tr.classList.toggle('selected');
        tr.style.outline = tr.classList.contains('selected') ? '2px solid #c00' : '';
    });
    w.importDeleteRows = function (gridId, hiddenId) {
        var table = d.getElementById(gridId + '_table') || d.getElementById(gridId);
        var rows = table ? [].slice.call(table.tBodies[0] ? table.tBodies[0].rows : []) : [];
        var ids = [];
        rows.forEach(function (r, i) { if (r.classList.contains('selected')) ids.push(i); });
        // btnDelete_Click removes them one by one, so the highest index goes first
        d.getElementById(hiddenId).value = ids.reverse().join(',');
        return ids.length > 0;
    };

    // TallyImportUtility: the mapping boxes, and the Execute page method (Mode NewSection / NewBank).
    w.tallyShow = function (id, hide) {
        var el = d.getElementById(id);
        if (el) el.style.display = hide ? 'none' : '';
        return false;
    };
    w.tallyMap = function (mode, ledgerId, sectionId) {
        var ledger = d.getElementById(ledgerId), section = sectionId ? d.getElementById(sectionId) : null;
        var pick = function (s) { return s && s.selectedIndex >= 0 ? s.options[s.selectedIndex] : null; };
        var l = pick(ledger), s = pick(section);
        if (!l || (sectionId && (!s || !s.value))) { alert('Select a ledger' + (sectionId ? ' and a section' : '')); return false; }
        var data = { Mode: mode, LedgerName: l.text, LedgerID: l.value };
        if (s) { data.SectionID = s.value; data.SectionName = s.text; }
        var x = new XMLHttpRequest();
        x.open('POST', w.location.pathname + '/Execute', true);
        x.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
        x.onload = function () { if (x.status !== 200) alert('Mapping not saved'); };
        x.send(JSON.stringify({ data: data }));
        return false;
    };
})(window);

// Sign-in, sign-out, settings, database and progress pages.
(function (w) {
    var d = w.document, E = w.EasyTDS;
    function el(id) { return d.getElementById(id); }
    function val(id) { var e = el(id); return e ? e.value : ''; }
    function text(id, t) { var e = el(id); if (e) e.textContent = t || ''; }

    // POST <page>/<method> {args}; the answer comes under d, a page method's error as {Message}.
    function pageMethod(method, args, done) {
        var x = new XMLHttpRequest();
        x.open('POST', w.location.pathname + '/' + method, true);
        x.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
        x.onload = function () {
            var res = null;
            try { res = JSON.parse(x.responseText); } catch (e) { }
            done(res && res.d !== undefined ? res.d : res, x.status);
        };
        x.send(JSON.stringify({ args: args }));
    }

    // Login.aspx: page method LogIN with Mode PIN (login key -> databases), LogIn (LoginMode VerifyIn for an
    // administrator who then picks a company) and LogInVerified; an answer with rUrl opens that page.
    function fields(mode) {
        return { Mode: mode, DB: val('cboDb'), AssessmentYear: val('cboYear'), CompanyCode: val('txtCompanyCode'),
            UserN: val('txtUser'), Password: val('txtPassword') };
    }
    function answer(res, status) {
        if (status >= 400 || !res) { text('lblErrorMain', res && res.Message ? res.Message : 'Error ' + status); return; }
        if (res.rUrl) { w.location = res.rUrl; return; }
        if (res.CompanyListJSON) {
            var rows = res.CompanyListJSON, box = el('cboCompany');
            if (typeof rows === 'string') { try { rows = JSON.parse(rows); } catch (e) { rows = []; } }
            if (rows && rows.rows) rows = rows.rows;
            box.innerHTML = '';
            (Array.isArray(rows) ? rows : []).forEach(function (r) { box.add(new Option(r.CompanyName, r.CompanyID)); });
        }
        text('lblErrorMain', res.Message);
    }
    E.login = {
        key: function (key) {
            pageMethod('LogIN', { Mode: 'PIN', Key: key }, function (res, status) {
                if (status >= 400 || !res || !res.Databases) { text('lblKeyError', res && res.Message ? res.Message : 'Error ' + status); return; }
                var box = el('cboDb');
                box.innerHTML = '';
                String(res.Databases).split(',').forEach(function (db) {
                    var v = db.split('|');
                    box.add(new Option(v[0], v.length > 1 ? v[1] : v[0]));
                });
                el('divLoginKey').style.display = 'none';
                el('divLoginCtr').style.display = '';
            });
        },
        logIn: function (verifyIn) {
            var a = fields('LogIn');
            a.LoginMode = verifyIn ? 'VerifyIn' : '';
            pageMethod('LogIN', a, answer);
        },
        verified: function () {
            var a = fields('LogInVerified');
            a.CompanyID = val('cboCompany');
            pageMethod('LogIN', a, answer);
        }
    };

    // Login.aspx (Application.lic present): shows the machine code that registration asks for.
    w.ML = function (code) { text('lblKeyError', 'Machine code: ' + code); };

    // Logout.aspx?Close=1 (and other pages that set hdnClose to "Close"): the window closes.
    d.addEventListener('DOMContentLoaded', function () {
        if (val('hdnClose') !== 'Close') return;
        if (w.parent !== w && w.parent.deleteDialogWindow) w.parent.deleteDialogWindow('');
        else w.close();
    });

    // Config.aspx "Verify Database": DataBase_Verify with the connection shown on the form.
    E.verifyDatabase = function () {
        var q = 'PageType=CONFIG&FromConfig=true&HasConn=true&DbType=' + encodeURIComponent(val('ddlDatabase'))
            + '&ServerName=' + encodeURIComponent(val('txtServer')) + '&Database=' + encodeURIComponent(val('txtDatabaseName'))
            + '&Uid=' + encodeURIComponent(val('txtUser'));
        E.openDialog('DataBase_Verify.aspx?' + q);
    };

    // DataBase_Verify_Result: the Errors / Script / Schema buttons show one panel.
    E.showPanel = function (id, all) {
        all.forEach(function (p) { var e = el(p); if (e) e.style.display = p === id ? '' : 'none'; });
        return false;
    };

    // ProgressBar1.aspx?Status=<import key>: the 'progress' frame that ProgressBarStatus writes into
    // (top.frames['progress']). It reloads ProgressBarStatus for the key in a hidden frame each second
    // until the bar is full.
    var timer = null;
    E.progress = {
        poll: function () {
            var f = el('frmStatus'), key = (/[?&]Status=([^&]*)/.exec(w.location.search) || [])[1];
            if (!f || key === undefined) return;
            if (!w.top.frames['progress']) w.top.progress = w;
            timer = w.setInterval(function () {
                var bar = el('ProgBar');
                text('lblPerc', bar.style.width);
                if (bar.style.width === '100%') { w.clearInterval(timer); return; }
                f.src = 'ProgressBarStatus.aspx?Status=' + key + '&t=' + new Date().getTime();
            }, 1000);
        },
        close: function () {
            if (timer) w.clearInterval(timer);
            if (w.parent !== w && w.parent.deleteDialogWindow) w.parent.deleteDialogWindow('');
            else w.close();
        }
    };
    d.addEventListener('DOMContentLoaded', E.progress.poll);
})(window);
