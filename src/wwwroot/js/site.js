// Shared client helpers the views call.
var datePickerOptions = {
    format: 'dd/mm/yyyy',
    language: 'ca',
    weekStart: 1,
    autoclose: true,
    todayHighlight: true
};

var UIService = {
    showMask: function () {
        $('#app_mask').fadeIn();
    },
    hideMask: function () {
        $('#app_mask').fadeOut();
    },
    SuccessToast: function (message) {
        $.notify(message || 'OK', { className: 'success', globalPosition: 'top right' });
    },
    ErrorToast: function (message) {
        $.notify(message || 'Error', { className: 'error', globalPosition: 'top right' });
    },
    InsertAtCaret: function ($field, text) {
        var field = $field[0];
        var start = field.selectionStart || 0;
        var end = field.selectionEnd || 0;
        field.value = field.value.substring(0, start) + text + field.value.substring(end);
        field.selectionStart = field.selectionEnd = start + text.length;
        $field.trigger('change').focus();
    }
};

// Each request of the pages carries the anti-forgery token that the layout renders.
$(document).ajaxSend(function (e, xhr) {
    xhr.setRequestHeader('RequestVerificationToken', $('input[name="__RequestVerificationToken"]').val());
});

// Date-range inputs of the report pages: "dd/mm/yyyy - dd/mm/yyyy".
$(function () {
    $('.reportrange').daterangepicker({ autoUpdateInput: false, locale: { format: 'DD/MM/YYYY' } })
        .on('apply.daterangepicker', function (e, picker) {
            $(this).val(picker.startDate.format('DD/MM/YYYY') + ' - ' + picker.endDate.format('DD/MM/YYYY'));
        });
});
