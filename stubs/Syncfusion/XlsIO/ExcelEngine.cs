// Stand-in for Syncfusion.XlsIO (licensed, not served): the workbook members the reports call, handed on to ClosedXML.
// Charts are kept as set but ClosedXML draws none.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace Syncfusion.XlsIO
{
    public enum ExcelVersion { Excel2013 }
    public enum ExcelHAlign { HAlignCenter }
    public enum ExcelBordersIndex { EdgeBottom, EdgeTop }
    public enum ExcelLineStyle { Thin, Thick }
    public enum ExcelChartType { Pie_3D, Column_Stacked, Pie, Column_Clustered }
    public enum ExcelLegendPosition { Bottom }

    public class ExcelEngine : IDisposable
    {
        public IApplication Excel { get; } = new IApplication();

        /// <summary>
        /// The body is empty in this stub, unlike Syncfusion, where disposing the engine releases
        /// it; here a workbook is released only by its Close.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class IApplication
    {
        public ExcelVersion DefaultVersion { get; set; }
        public IWorkbooks Workbooks { get; } = new IWorkbooks();
    }

    public class IWorkbooks
    {
        public IWorkbook Create(int sheets)
        {
            var book = new XLWorkbook();
            for (int i = 1; i <= sheets; i++)
            {
                book.AddWorksheet("Sheet" + i);
            }
            return new IWorkbook(book);
        }

        public IWorkbook Open(Stream stream)
        {
            return new IWorkbook(new XLWorkbook(stream));
        }
    }

    public class IWorkbook
    {
        private readonly XLWorkbook _book;

        internal IWorkbook(XLWorkbook book)
        {
            _book = book;
        }

        /// <summary>
        /// This list is indexed only by position, unlike Syncfusion's Worksheets, which also takes
        /// a sheet name.
        /// </summary>
        public IReadOnlyList<IWorksheet> Worksheets => _book.Worksheets.Select(s => new IWorksheet(s)).ToList();
        public IStyles Styles { get; } = new IStyles();

        public void SaveAs(Stream stream)
        {
            _book.SaveAs(stream);
        }

        public void Close()
        {
            _book.Dispose();
        }
    }

    public class IStyles
    {
        /// <summary>
        /// The name is ignored and nothing is added to the workbook, unlike Syncfusion, which adds
        /// a named style to the workbook's styles.
        /// </summary>
        public IStyle Add(string name)
        {
            return new IStyle();
        }
    }

    /// <summary>A named style, shared by the ranges it is given to, or a range's own style.</summary>
    public class IStyle
    {
        private readonly List<IXLStyle> _targets = new List<IXLStyle>();
        private readonly List<Action<IXLStyle>> _settings = new List<Action<IXLStyle>>();

        internal IStyle(params IXLStyle[] targets)
        {
            _targets.AddRange(targets);
            Font = new IFont(this);
            Borders = new IBorders(Set);
        }

        public IFont Font { get; }
        public IBorders Borders { get; }
        /// <summary>
        /// This property is write-only and always centres, whatever value is given, unlike
        /// Syncfusion, where the alignment can be read and follows the value set.
        /// </summary>
        public ExcelHAlign HorizontalAlignment { set => Set(s => s.Alignment.Horizontal = XLAlignmentHorizontalValues.Center); }
        public Drawing.Color Color { set => Set(s => s.Fill.BackgroundColor = XLColor.FromArgb(value.R, value.G, value.B)); }

        internal void Set(Action<IXLStyle> setting)
        {
            _settings.Add(setting);
            _targets.ForEach(setting);
        }

        internal void ApplyTo(IXLStyle target)
        {
            _targets.Add(target);
            _settings.ForEach(s => s(target));
        }
    }

    public class IFont
    {
        private readonly IStyle _style;

        internal IFont(IStyle style)
        {
            _style = style;
        }

        public bool Bold { set => _style.Set(s => s.Font.Bold = value); }
        public bool Italic { set => _style.Set(s => s.Font.Italic = value); }
    }

    public class IBorders
    {
        private readonly Action<Action<IXLStyle>> _set;

        internal IBorders(Action<Action<IXLStyle>> set)
        {
            _set = set;
        }

        public IBorder this[ExcelBordersIndex index] => new IBorder(_set, index);
    }

    public class IBorder
    {
        private readonly Action<Action<IXLStyle>> _set;
        private readonly ExcelBordersIndex _index;

        internal IBorder(Action<Action<IXLStyle>> set, ExcelBordersIndex index)
        {
            _set = set;
            _index = index;
        }

        public ExcelLineStyle LineStyle
        {
            set
            {
                var line = value == ExcelLineStyle.Thick ? XLBorderStyleValues.Thick : XLBorderStyleValues.Thin;
                _set(_index == ExcelBordersIndex.EdgeTop ? s => s.Border.TopBorder = line : s => s.Border.BottomBorder = line);
            }
        }
    }

    public class IWorksheet
    {
        private readonly IXLWorksheet _sheet;

        internal IWorksheet(IXLWorksheet sheet)
        {
            _sheet = sheet;
            Range = new IRanges(sheet);
        }

        public IRanges Range { get; }
        public IRange this[string address] => Range[address];
        public IRange this[int row, int column] => Range[row, column];
        public IRange UsedRange => new IRange(_sheet.RangeUsed() ?? _sheet.Range("A1"));
        public ICharts Charts { get; } = new ICharts();

        public void SetDefaultRowStyle(int firstRow, int lastRow, IStyle style)
        {
            style.ApplyTo(_sheet.Rows(firstRow, lastRow).Style);
        }

        public void SetDefaultColumnStyle(int column, IStyle style)
        {
            style.ApplyTo(_sheet.Column(column).Style);
        }
    }

    public class IRanges
    {
        private readonly IXLWorksheet _sheet;

        internal IRanges(IXLWorksheet sheet)
        {
            _sheet = sheet;
        }

        public IRange this[string address] => new IRange(_sheet.Range(address));
        public IRange this[int row, int column] => new IRange(_sheet.Range(row, column, row, column));
    }

    public class IRange
    {
        private readonly IXLRange _range;

        internal IRange(IXLRange range)
        {
            _range = range;
            Borders = new IBorders(s => s(_range.Style));
        }

        public IBorders Borders { get; }

        /// <summary>
        /// Text, Value and Formula are write-only here, unlike Syncfusion, where they can also be
        /// read back.
        /// </summary>
        public string Text
        {
            set => _range.Value = value;
        }

        /// <summary>A number written as text is stored as a number, as the workbook engine does.</summary>
        public string Value
        {
            set => _range.Value = double.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out double number) ? number : value;
        }

        public string Formula
        {
            set => _range.FormulaA1 = value;
        }

        public double ColumnWidth
        {
            set
            {
                foreach (IXLRangeColumn column in _range.Columns())
                {
                    column.WorksheetColumn().Width = value;
                }
            }
        }

        public IStyle CellStyle
        {
            get => new IStyle(_range.Style);
            set => value.ApplyTo(_range.Style);
        }

        public void Merge()
        {
            _range.Merge();
        }
    }

    public class ICharts
    {
        public IChartShape Add()
        {
            return new IChartShape();
        }
    }

    public class IChartShape
    {
        public ExcelChartType ChartType { get; set; }
        public string ChartTitle { get; set; }
        public IRange DataRange { get; set; }
        public bool IsSeriesInRows { get; set; }
        public int TopRow { get; set; }
        public int LeftColumn { get; set; }
        public int BottomRow { get; set; }
        public int RightColumn { get; set; }
        public bool HasLegend { get; set; }
        public IChartLegend Legend { get; } = new IChartLegend();
        public int Elevation { get; set; }
    }

    public class IChartLegend
    {
        public ExcelLegendPosition Position { get; set; }
    }
}
