/*
 * On first load, copies the signed-in executive's user name, ID, token rights and app mode from
 * the forms authentication ticket's user data into hidden fields on the master page. Visitors who
 * are not signed in, and any exception along the way, are redirected to ExecutiveLogin.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Dynamic;
using System.Web.Script.Serialization;

public partial class PatchRelease : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Postbacks skip this block, and the hidden fields keep the values posted back from
            // the first render.
            if (!IsPostBack)
            {

                if (HttpContext.Current.User.Identity.IsAuthenticated)
                {
                  
                    //
                    // When the request is authenticated, the
                    // authentication cookie data can be accessed
                    // by typecasting the Identity property.
                    //
                    FormsIdentity id = (FormsIdentity)User.Identity;
                    FormsAuthenticationTicket ticket = id.Ticket;
            
                    // Get the stored user-data
                    string userData = ticket.UserData;
                    // URLMessage parses the ticket's user data string, and the four values below
                    // are read from it by key.
                    URLMessage msgClass = new URLMessage(userData);

                    // FindControl returns null when the master page has no control with this ID,
                    // so the assignments below would throw and reach the catch handler.
                    HiddenField hdfExecutive_id =  (HiddenField)this.Page.Master.FindControl("hdfExecutive_id");
                    HiddenField hdfRightsWithUser = (HiddenField)Page.Master.FindControl("TokenRights");
                    HiddenField hdfAppMode = (HiddenField)Page.Master.FindControl("hdfAppMode");
                    HiddenField hdfUserName = (HiddenField)this.Page.Master.FindControl("hdfUserName");
                    hdfUserName.Value=msgClass.GetParam("ExecutiveUserName", "");
                    hdfExecutive_id.Value = msgClass.GetParam("ExecutiveUserID", "");
                    hdfRightsWithUser.Value=msgClass.GetParam("TokenRights", "");
                    hdfAppMode.Value = msgClass.GetParam("AppMode", "");

                }
                else
                {
                    // Ends the response here, so the page is not rendered to a visitor who is not signed in.
                    HttpContext.Current.Response.Redirect("ExecutiveLogin.aspx");
                }
              
             
               
                        
            }
        }
        catch (Exception ex)
        {
            // An identity that is not a FormsIdentity also lands here through the failed cast.
            HttpContext.Current.Response.Redirect("ExecutiveLogin.aspx", false);
        }
    }
    
}
