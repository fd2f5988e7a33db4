Attribute VB_Name = "TextUtils"
Option Explicit

' Joins the values of a range into one string, separated by the delimiter.
Public Function JoinRange(ByVal rng As Range, Optional ByVal delimiter As String = ", ") As String
    Dim cell As Range
    Dim result As String
    For Each cell In rng.Cells
        If Len(result) > 0 Then result = result & delimiter
        result = result & CStr(cell.Value)
    Next cell
    JoinRange = result
End Function
