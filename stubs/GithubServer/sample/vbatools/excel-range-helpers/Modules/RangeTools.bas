Attribute VB_Name = "RangeTools"
Option Explicit

' Returns the last used row in the given column of a worksheet.
Public Function LastRow(ByVal ws As Worksheet, Optional ByVal col As Long = 1) As Long
    LastRow = ws.Cells(ws.Rows.Count, col).End(xlUp).Row
End Function

' Returns the last used column in the given row of a worksheet.
Public Function LastColumn(ByVal ws As Worksheet, Optional ByVal rw As Long = 1) As Long
    LastColumn = ws.Cells(rw, ws.Columns.Count).End(xlToLeft).Column
End Function
