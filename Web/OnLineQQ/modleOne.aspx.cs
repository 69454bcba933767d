/*
 * Writes a JavaScript document.write statement that injects a floating contact panel into a page,
 * built from stored settings and contact records. On a first, non-postback load, GetQQ reads
 * settings row 1, and if the feature is switched on, its layout number picks one of eight builder
 * methods. Each builder fetches all contact records and appends one block per contact, using
 * getzxnum for the link target, getzximg or getzximg3 for the status image and HtmlText for the
 * visible name. Builders strip single quotes from the finished markup so that it can sit inside
 * the single-quoted JavaScript string.
 */
using System;
using System.Web;

using System.Security.Cryptography;
using System.Text;

using System.Web.Profile;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using DALTELIX.BLL;
using DALTELIX.Models;


/// <summary>
/// IRequiresSessionState is a marker interface that makes ASP.NET load session state for this
/// handler.
/// </summary>
public class OnLineQQ_ModleOne : System.Web.UI.Page, IRequiresSessionState
{
    
    #region Í××Ó³£¹Ý ×Ó³£¹Ý
    /// <summary>
    /// Í« Í«
    /// </summary>
    protected DefaultProfile Profile
    {
        // The cast throws InvalidCastException if the configured profile is not a DefaultProfile.
        get { return (DefaultProfile)Context.Profile; }
    }

    /// <summary>
    /// Í«Ì©Ì© Í«Ì©Ì©
    /// </summary>
    protected HttpApplication ApplicationInstance
    {
        // Exposes the HttpApplication that is serving the current request.
        get { return Context.ApplicationInstance; }
    }

    #endregion
      
    /// <summary>
    /// Output is produced only on the initial GET, so a postback to this page writes nothing.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            GetQQ();
        }
    }

    protected void GetQQ()
    {
       // Settings are always read from the record with id 1; IsUseQQ must equal 1 for anything to
       // be written.
       SSF_Set SetModel = DALTELIX.BLL.SSF_SetManager.GetSSF_SetById(1);
       if (SetModel.IsUseQQ == 1)
       {
           // QQModle values 1 to 8 each select one builder, and any other value writes nothing.
           // Each branch wraps the builder's markup as document.write('...'), so an empty builder
           // result writes an empty string.
           if (SetModel.QQModle == 1)//ÏîÍ×²àÖá
           {
               Response.Write("document.write(\'" + ModleOne() + "\');");
           }
           else if (SetModel.QQModle == 2)//ÓÒÏÂ½Ç
           {
               Response.Write("document.write(\'" + ModleTwo() + "\');");
           }
           else if (SetModel.QQModle == 3)//×óÏÂ½Ç
           {
               Response.Write("document.write(\'" + ModleThree() + "\');");
           }
           else if (SetModel.QQModle == 4)//×óÉÏ¶¥²¿
           {
               Response.Write("document.write(\'" + ModleFour() + "\');");
           }
           else if (SetModel.QQModle == 5)//ÓÒÉÏ¶¥²¿
           {
               Response.Write("document.write(\'" + ModleFive() + "\');");
           }
           else if (SetModel.QQModle == 6)//×óÏÂ¶¥²¿
           {
               Response.Write("document.write(\'" + ModleSix() + "\');");
           }
           else if (SetModel.QQModle == 7)//ÓÒÏÂ¶¥²¿
           {
               Response.Write("document.write(\'" + ModleSeven() + "\');");
           }
           else if (SetModel.QQModle == 8)//ÔÝÍ£Ê¹ÓÃ
           {

               Response.Write("document.write(\'" + ModleEight() + "\');");
           }
       }
    }
  
    /// <summary>»ñÈ¡Ä£°åµØÖ·</summary>
    protected string GetUrl()
    {
        // Resolves the active template folder: config row 1 gives a model-type id, and that type's
        // MUrl is appended to "/HTMLModel", so an MUrl of "/Blue" gives "/HTMLModel/Blue".
        SSF_Config ConfigModel = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
        SSF_ModelType ModelType = DALTELIX.BLL.SSF_ModelTypeManager.GetSSF_ModelTypeById(ConfigModel.Model);
        return "/HTMLModel" + ModelType.MUrl ;
    }

    #region ÏîÍ×²àÖá
    protected string ModleOne()
    {
        object zxnamelist = DALTELIX.BLL.SSF_ConUManager.GetAllSSF_ConUs();
        // The manager result must actually be a List<SSF_ConU>, because the as cast yields null
        // for any other type and the Count check relies on a list.
        List<SSF_ConU> ConUModel = zxnamelist as List<SSF_ConU>;
        // With no contacts the builder returns an empty string and no panel markup is produced.
        if (ConUModel.Count > 0)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<div id=divMenu>");
            sb.Append("<div class=qqt></div>");
            sb.Append("  <div class=qqz>");
            sb.Append("    <div class=qqs>");
            // Each contact adds a .qq block holding the status image and a named link, followed by
            // an empty .qqk spacer div.
            foreach (SSF_ConU Model in ConUModel)
            {
                sb.Append("    <div class=qq>");
                // The src value is unquoted. For type 1 and the third type, the text after the
                // URL's space becomes extra alt/title attributes on the img tag.
                sb.Append("      <div class=qqimg><img src="+getzximg(Model.PhoneNum,Model.Type)+" /></div>");
                // The contact name is HTML-encoded before it goes into the markup.
                sb.Append("      <div class=qqa><a href="+getzxnum(Model.PhoneNum, Model.Type)+"  target=_blank>"+HtmlText(Model.Name)+"</a></div>");
                // This closes the .qq block; the .qqimg and .qqa divs are already closed on their
                // own lines.
                sb.Append("      </div>");
                sb.Append("      <div class=qqk></div>");
            }         
            sb.Append("    </div>");
            sb.Append("  </div>");
            // The apostrophes around # are stripped by the Replace below, so the final attribute
            // reads href=#.
            sb.Append("<a href='#'><div class=qqb></div></a>");
            sb.Append("</div>");
            // Removing every single quote keeps the markup from ending the JavaScript string
            // literal that GetQQ wraps around it.
            return sb.Replace("'", "").ToString();
        }
        else
        {
            return "";
        }
    }

    #endregion

    #region ÓÒÏÂ½Ç
    /// <summary>
    /// Builds the same structure as ModleOne but with classes ending in 2, no spacer div between
    /// contacts and a bottom .qqb2 div that is not wrapped in a link.
    /// </summary>
    protected string ModleTwo()
    {
        object zxnamelist = DALTELIX.BLL.SSF_ConUManager.GetAllSSF_ConUs();
        List<SSF_ConU> ConUModel = zxnamelist as List<SSF_ConU>;
        if (ConUModel.Count > 0)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<div id=divMenu>");
            sb.Append("<div class=qqt2></div>");
            sb.Append("  <div class=qqz2>");
            sb.Append("    <div class=qqs2>");
            foreach (SSF_ConU Model in ConUModel)
            {
                sb.Append("    <div class=qq2>");
                sb.Append("      <div class=qqimg2><img src=" + getzximg(Model.PhoneNum, Model.Type) + " /></div>");
                sb.Append("      <div class=qqa2><a href=" + getzxnum(Model.PhoneNum, Model.Type) + "  target=_blank>" + HtmlText(Model.Name) + "</a></div>");
                sb.Append("      </div>");
            }
            sb.Append("    </div>");
            sb.Append("  </div>");
            sb.Append("<div class=qqb2></div>");
            sb.Append("</div>");
            return sb.Replace("'", "").ToString();
        }
        else
        {
            return "";
        }
    }
    #endregion

    #region ×óÏÂ½Ç
    /// <summary>
    /// Layout with image-only links and no visible names: each contact is a link around the larger
    /// status image from getzximg3, followed by a .qqk3 spacer.
    /// </summary>
    protected string ModleThree()
    {
        object zxnamelist = DALTELIX.BLL.SSF_ConUManager.GetAllSSF_ConUs();
        List<SSF_ConU> ConUModel = zxnamelist as List<SSF_ConU>;
        if (ConUModel.Count > 0)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<div id=divMenu>");
            sb.Append("<div class=qqt3></div>");
            sb.Append("  <div class=qqz3>");
            foreach (SSF_ConU Model in ConUModel)
            {
                sb.Append("    <div class=qq3>");
                sb.Append("<a href=" + getzxnum(Model.PhoneNum, Model.Type) + "  target=_blank><img src=" + getzximg3(Model.PhoneNum, Model.Type) + " /></a>");
                sb.Append("      </div>");
                sb.Append("      <div class=qqk3></div>");
            }
            // This closes the .qqz3 container, because this layout has no inner .qqs wrapper.
            sb.Append("    </div>");
            sb.Append("<div class=qqb3></div>");
            sb.Append("</div>");
            return sb.Replace("'", "").ToString();
        }
        else
        {
            return "";
        }
    }
    #endregion

    #region ×óÉÏ¶¥²¿
    /// <summary>
    /// Same markup as ModleOne, except an extra inner div with id divMenu4 inside divMenu, matched
    /// by the double closing tag at the end. ModleFive to ModleEight follow the same pattern with
    /// ids divMenu5 to divMenu8.
    /// </summary>
    protected string ModleFour()
    {
        object zxnamelist = DALTELIX.BLL.SSF_ConUManager.GetAllSSF_ConUs();
        List<SSF_ConU> ConUModel = zxnamelist as List<SSF_ConU>;
        if (ConUModel.Count > 0)
        {
            StringBuilder sb = new StringBuilder();
            // The outer divMenu id is shared by every layout, and the numbered inner id is the
            // only thing that tells layouts 4 to 8 apart.
            sb.Append("<div id=divMenu><div id=divMenu4>");
            sb.Append("<div class=qqt></div>");
            sb.Append("  <div class=qqz>");
            sb.Append("    <div class=qqs>");
            foreach (SSF_ConU Model in ConUModel)
            {
                sb.Append("    <div class=qq>");
                sb.Append("      <div class=qqimg><img src=" + getzximg(Model.PhoneNum, Model.Type) + " /></div>");
                sb.Append("      <div class=qqa><a href=" + getzxnum(Model.PhoneNum, Model.Type) + "  target=_blank>" + HtmlText(Model.Name) + "</a></div>");
                sb.Append("      </div>");
                sb.Append("      <div class=qqk></div>");
            }
            sb.Append("    </div>");
            sb.Append("  </div>");
            sb.Append("<a href='#'><div class=qqb></div></a>");
            // Closes both divMenu4 and divMenu; dropping one of these tags would leave the panel's
            // wrapper open.
            sb.Append("</div></div>");
            return sb.Replace("'", "").ToString();
        }
        else
        {
            return "";
        }
    }
    #endregion

    #region ÓÒÉÏ¶¥²¿
    protected string ModleFive()
    {
        object zxnamelist = DALTELIX.BLL.SSF_ConUManager.GetAllSSF_ConUs();
        List<SSF_ConU> ConUModel = zxnamelist as List<SSF_ConU>;
        if (ConUModel.Count > 0)
        {
            StringBuilder sb = new StringBuilder();
            // Inner id divMenu5 distinguishes this layout from ModleFour.
            sb.Append("<div id=divMenu><div id=divMenu5>");
            sb.Append("<div class=qqt></div>");
            sb.Append("  <div class=qqz>");
            sb.Append("    <div class=qqs>");
            foreach (SSF_ConU Model in ConUModel)
            {
                sb.Append("    <div class=qq>");
                sb.Append("      <div class=qqimg><img src=" + getzximg(Model.PhoneNum, Model.Type) + " /></div>");
                sb.Append("      <div class=qqa><a href=" + getzxnum(Model.PhoneNum, Model.Type) + "  target=_blank>" + HtmlText(Model.Name) + "</a></div>");
                sb.Append("      </div>");
                sb.Append("      <div class=qqk></div>");
            }
            sb.Append("    </div>");
            sb.Append("  </div>");
            sb.Append("<a href='#'><div class=qqb></div></a>");
            sb.Append("</div></div>");
            return sb.Replace("'", "").ToString();
        }
        else
        {
            return "";
        }
    }
    #endregion

    #region ×óÏÂ¶¥²¿
    protected string ModleSix()
    {
        object zxnamelist = DALTELIX.BLL.SSF_ConUManager.GetAllSSF_ConUs();
        List<SSF_ConU> ConUModel = zxnamelist as List<SSF_ConU>;
        if (ConUModel.Count > 0)
        {
            StringBuilder sb = new StringBuilder();
            // Inner id divMenu6 distinguishes this layout.
            sb.Append("<div id=divMenu><div id=divMenu6>");
            sb.Append("<div class=qqt></div>");
            sb.Append("  <div class=qqz>");
            sb.Append("    <div class=qqs>");
            foreach (SSF_ConU Model in ConUModel)
            {
                sb.Append("    <div class=qq>");
                sb.Append("      <div class=qqimg><img src=" + getzximg(Model.PhoneNum, Model.Type) + " /></div>");
                sb.Append("      <div class=qqa><a href=" + getzxnum(Model.PhoneNum, Model.Type) + "  target=_blank>" + HtmlText(Model.Name) + "</a></div>");
                sb.Append("      </div>");
                sb.Append("      <div class=qqk></div>");
            }
            sb.Append("    </div>");
            sb.Append("  </div>");
            sb.Append("<a href='#'><div class=qqb></div></a>");
            sb.Append("</div></div>");
            return sb.Replace("'", "").ToString();
        }
        else
        {
            return "";
        }
    }
    #endregion

    #region ÓÒÏÂ¶¥²¿
    protected string ModleSeven()
    {
        object zxnamelist = DALTELIX.BLL.SSF_ConUManager.GetAllSSF_ConUs();
        List<SSF_ConU> ConUModel = zxnamelist as List<SSF_ConU>;
        if (ConUModel.Count > 0)
        {
            StringBuilder sb = new StringBuilder();
            // Inner id divMenu7 distinguishes this layout.
            sb.Append("<div id=divMenu><div id=divMenu7>");
            sb.Append("<div class=qqt></div>");
            sb.Append("  <div class=qqz>");
            sb.Append("    <div class=qqs>");
            foreach (SSF_ConU Model in ConUModel)
            {
                sb.Append("    <div class=qq>");
                sb.Append("      <div class=qqimg><img src=" + getzximg(Model.PhoneNum, Model.Type) + " /></div>");
                sb.Append("      <div class=qqa><a href=" + getzxnum(Model.PhoneNum, Model.Type) + "  target=_blank>" + HtmlText(Model.Name) + "</a></div>");
                sb.Append("      </div>");
                sb.Append("      <div class=qqk></div>");
            }
            sb.Append("    </div>");
            sb.Append("  </div>");
            sb.Append("<a href='#'><div class=qqb></div></a>");
            sb.Append("</div></div>");
            return sb.Replace("'", "").ToString();
        }
        else
        {
            return "";
        }
    }
     
    #endregion

    #region  ÔÝÍ£Ê¹ÓÃº¯Êý
    protected string ModleEight()
    {
        object zxnamelist = DALTELIX.BLL.SSF_ConUManager.GetAllSSF_ConUs();
        List<SSF_ConU> ConUModel = zxnamelist as List<SSF_ConU>;
        if (ConUModel.Count > 0)
        {
            StringBuilder sb = new StringBuilder();
            // Inner id divMenu8 distinguishes this layout; GetQQ selects it for QQModle 8.
            sb.Append("<div id=divMenu><div id=divMenu8>");
            sb.Append("<div class=qqt></div>");
            sb.Append("  <div class=qqz>");
            sb.Append("    <div class=qqs>");
            foreach (SSF_ConU Model in ConUModel)
            {
                sb.Append("    <div class=qq>");
                sb.Append("      <div class=qqimg><img src=" + getzximg(Model.PhoneNum, Model.Type) + " /></div>");
                sb.Append("      <div class=qqa><a href=" + getzxnum(Model.PhoneNum, Model.Type) + "  target=_blank>" + HtmlText(Model.Name) + "</a></div>");
                sb.Append("      </div>");
                sb.Append("      <div class=qqk></div>");
            }
            sb.Append("    </div>");
            sb.Append("  </div>");
            sb.Append("<a href='#'><div class=qqb></div></a>");
            sb.Append("</div></div>");
            return sb.Replace("'", "").ToString();
        }
        else
        {
            return "";
        }
    }
    #endregion
   
    #region ·½·¨

    /// <summary>
    /// Returns the status image source for a contact: type 1 and any type other than 1 or 2 use
    /// remote images keyed by the URL-encoded number. Type 2 ignores the number and uses a local
    /// image.
    /// </summary>
    protected string getzximg(string num,int type)
    {
        if (type == 1)//qq
        {
            // The ":45" segment sets the image style, and getzximg3 uses ":47" for the same type.
            return "http://wpa.qq.com/pa?p=2:" + HttpUtility.UrlEncode(num) + ":45 alt=点击这里给我发消息 title=点击这里给我发消息";
        }
        else if (type == 2)//msn
        {
            // Type 2 looks up config row 1 and its model type on every call, so a list of n such
            // contacts costs n pairs of lookups.
            SSF_Config ConfigModel = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
            SSF_ModelType ModelType = DALTELIX.BLL.SSF_ModelTypeManager.GetSSF_ModelTypeById(ConfigModel.Model);
            // The path is "/HtmlModel" + MUrl + "/Images/zxmsn.png", so an MUrl of "/Blue" gives
            // "/HtmlModel/Blue/Images/zxmsn.png".
            return "/HtmlModel" + ModelType.MUrl+"/Images/zxmsn.png";
        }
        else//ÌÔ±¦
        {
            return "http://amos.im.alisoft.com/online.aw?v=2&uid=" + HttpUtility.UrlEncode(num) + "&site=cntaobao&s=2&charset=utf-8 alt=有事点这里 ";
        }
    }

    /// <summary>
    /// Returns the link target for a contact: a web chat URL for type 1, an msnim: URI for type 2
    /// and a web chat URL for every other type. The number is URL-encoded in each case.
    /// </summary>
    protected string getzxnum(string num, int type)
    {
        if (type == 1)//qq
        {
            return "http://wpa.qq.com/msgrd?V=1&Uin=" + HttpUtility.UrlEncode(num) + "&Site=www.portal.example&Menu=yes";
        }
        else if (type == 2)//msn
        {
            return "msnim:chat?contact=" + HttpUtility.UrlEncode(num);
        }
        else//ÌÔ±¦
        {
            return "http://www.taobao.com/webww/ww.php?ver=3&touid="+HttpUtility.UrlEncode(num)+"&siteid=cntaobao&status=1&charset=utf-8";
        }
    }

    /// <summary>
    /// Encodes text for the markup; backslashes are encoded too because the markup is placed in a
    /// JavaScript string.
    /// </summary>
    private static string HtmlText(string s)
    {
        // A null name becomes an empty string, and a name such as Tom & \x becomes Tom &amp;
        // &#92;x.
        return HttpUtility.HtmlEncode(s ?? "").Replace("\\", "&#92;");
    }

    /// <summary>
    /// Same as getzximg but with the ":47" image style for type 1, bgmsn.jpg for type 2 and s=1 for
    /// other types. ModleThree is the only caller.
    /// </summary>
    protected string getzximg3(string num, int type)
    {
        if (type == 1)//qq
        {
            return "http://wpa.qq.com/pa?p=2:" + HttpUtility.UrlEncode(num) + ":47 alt=点击这里给我发消息 title=点击这里给我发消息";
        }
        else if (type == 2)//msn
        {

            // Like getzximg, this reads config row 1 and its model type again on each type 2 call.
            SSF_Config ConfigModel = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
            SSF_ModelType ModelType = DALTELIX.BLL.SSF_ModelTypeManager.GetSSF_ModelTypeById(ConfigModel.Model);
            return "/HtmlModel" + ModelType.MUrl + "/Images/bgmsn.jpg";
        }
        else
        {
            return "http://amos.im.alisoft.com/online.aw?v=2&uid=" + HttpUtility.UrlEncode(num) + "&site=cntaobao&s=1&charset=utf-8 alt=事点这里 ";
        }
    }

    #endregion
}
