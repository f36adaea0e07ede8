<%@ WebService Language="C#" Class="EVTAVIA.AndroidWebSevice" %>
