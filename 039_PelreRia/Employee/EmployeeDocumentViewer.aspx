<%@ Page Language="C#" AutoEventWireup="true" Inherits="PelreRia.Employee.EmployeeDocumentViewer" %>
