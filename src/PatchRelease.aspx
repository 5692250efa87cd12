<%@ Page Language="C#" MasterPageFile="~/Site.master" CodeFile="PatchRelease.aspx.cs" Inherits="PatchRelease" %>
