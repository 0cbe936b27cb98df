// Stand-in for the larger program's sign-in; it checks no password.
using System.Web;
using eTimeMate_Library.ClassObj;

public class SignIn : IHttpHandler, System.Web.SessionState.IRequiresSessionState
{
    public bool IsReusable => true;

    public void ProcessRequest(HttpContext context)
    {
        context.Session["objSystemUser"] = new SystemUser { IsAdmin = context.Request["IsAdmin"] };
        context.Response.Redirect("BranchMaster.aspx");
    }
}
