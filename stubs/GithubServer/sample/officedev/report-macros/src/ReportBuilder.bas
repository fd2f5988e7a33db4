Attribute VB_Name = "ReportBuilder"
Option Explicit

' Copies the rows of the data sheet whose month matches into a new report sheet.
Public Sub BuildMonthlyReport(ByVal monthNo As Integer)
    Dim src As Worksheet, dst As Worksheet
    Dim r As Long, outRow As Long

    Set src = ThisWorkbook.Worksheets("Data")
    Set dst = ThisWorkbook.Worksheets.Add
    dst.Name = "Report " & Format(DateSerial(2000, monthNo, 1), "mmm")
    outRow = 1
    For r = 2 To src.Cells(src.Rows.Count, 1).End(xlUp).Row
        If Month(src.Cells(r, 1).Value) = monthNo Then
            src.Rows(r).Copy dst.Rows(outRow)
            outRow = outRow + 1
        End If
    Next r
    MsgBox outRow - 1 & " rows copied", vbInformation
End Sub
