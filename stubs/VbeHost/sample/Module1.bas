Attribute VB_Name = "Module1"
Option Explicit

' Adds up the Units column of the sales sheet
Public Function TotalUnits() As Double
    TotalUnits = Application.WorksheetFunction.Sum(Range("Units"))
End Function

Sub ShowTotal()
    MsgBox "Units sold: " & TotalUnits()
End Sub
