// Stand-in for Syncfusion.XlsIO (licensed, not served): the workbook engine the reports open.
using System;

namespace Syncfusion.XlsIO
{
    public class ExcelEngine : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
