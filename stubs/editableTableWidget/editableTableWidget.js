// Stand-in for the jQuery plugin editableTableWidget (not served by npm), written from its use in
// the subcontractor list: a click on a cell opens an editor over it; Enter or leaving the editor
// writes the text back and triggers "change" on the cell (it bubbles to the row), Escape cancels.
// Cells with the disableClass are not edited. The editor is an input.table-editable-input whose
// data-rowid is the data-id of the row being edited.
(function ($) {
    $.fn.editableTableWidget = function (options) {
        var disableClass = (options && options.disableClass) || 'edit-disabled';
        return this.each(function () {
            var table = $(this), active = null;
            var editor = $('<input type="text" class="table-editable-input form-control input-sm">')
                .css({ position: 'absolute', display: 'none', zIndex: 10 }).appendTo(table.parent());
            function close(save) {
                if (!active) { return; }
                var cell = active;
                active = null;
                editor.hide();
                if (save && cell.text() !== editor.val()) {
                    cell.text(editor.val());
                    cell.trigger('change');
                }
            }
            table.on('click', 'tbody td', function () {
                var cell = $(this);
                if (cell.hasClass(disableClass)) { return; }
                close(true);
                active = cell;
                editor.val(cell.text()).data('rowid', cell.closest('tr').data('id'))
                    .css(cell.position()).outerWidth(cell.outerWidth()).outerHeight(cell.outerHeight())
                    .show().focus();
            });
            editor.on('blur', function () { close(true); });
            editor.on('keydown', function (e) {
                if (e.which === 13 || e.which === 27) {
                    // The key that closes the editor goes no further, so an alert that the change opens stays.
                    e.preventDefault();
                    e.stopPropagation();
                    close(e.which === 13);
                }
            });
        });
    };
})(jQuery);
