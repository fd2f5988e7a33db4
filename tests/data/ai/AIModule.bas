Attribute VB_Name = "AIModule"
Option Explicit

Private nRuns As Long

Sub ShowTotals(ByVal nMax As Long)
    Dim total As Double
    Dim cell As Range
    For Each cell In Worksheets("Sheet1").Range("A1:A10")
        If cell.Value > nMax Then
            total = total + cell.Value
        End If
    Next cell
    MsgBox "Total: " & total
End Sub

Sub ListSheets()
    ' loop through all sheets and show each name in a message box

End Sub
