using DALTELIX.BLL;
using DALTELIX.Models;
using DALTELIX.CreateTemplate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace DALTELIX.ManageTemplate
{
    public static class MakeBottom
    {
        /// <summary>
        /// FG serves twice: as the template key passed to MakePublic.GetModel, and, parsed with
        /// Convert.ToInt32, as the model type id whose MUrl is appended directly after "/HTMLModel"
        /// for $path$ with no separator added.
        /// </summary>
        public static string GetBottomHtml(string FG)
        {
            SSF_Config Bot = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            String BottomHtml = MakePublic.GetModel(FG, "页面尾部");
            SSF_ModelType mt = SSF_ModelTypeManager.GetSSF_ModelTypeById(Convert.ToInt32(FG));
            int AspxHtml = 0;

            if (Bot != null)
            {
                BottomHtml = BottomHtml.Replace("$BotLogo$", ManageTemplate.MakeAllClass.MakeImage(Bot.LOGO));
                BottomHtml = BottomHtml.Replace("$ServicePhone$", Bot.MainPhone);
            }
            // Mode flag is 1 only when IsHtml equals 1; any other value gives 0.
            if (Bot.IsHtml == 1)
            {
                AspxHtml = 1;
            }
            else
            {
                AspxHtml = 0;
            }
            // The block expansions run before the single-token replaces below, so tokens such as
            // $Tel$ inside the repeated help or link copies are filled as well.
            BottomHtml = GetBotHelp(BottomHtml, AspxHtml); //底部帮助中心生成
            BottomHtml = GetBotFriendLink(BottomHtml, AspxHtml);//底部友情链接生成
            BottomHtml = BottomHtml.Replace("$Tel$", Bot.MainPhone);//底部版权生成
            BottomHtml = BottomHtml.Replace("$Email$", Bot.MainEmail);//底部版权生成

            BottomHtml = BottomHtml.Replace("$CopyRight$", Bot.BqBa);
            BottomHtml = BottomHtml.Replace("$Flowmeter$", Bot.Flowmeter);
            BottomHtml = BottomHtml.Replace("$path$", "/HTMLModel" + mt.MUrl);
            return BottomHtml;
        }
        /// <summary>
        /// 底部生成友情链接
        /// </summary>
        private static string GetBotFriendLink(string BottomHtml, int AspxHtml)
        {
            // Settings record 1 decides which marked link block, text or image, is kept; the other
            // is replaced with an empty string.
            SSF_Set set = SSF_SetManager.GetSSF_SetById(1);
            string FriendLinkFont_Star = "<!--$FriendLinkFont_Star$-->";
            string FriendLinkFont_End = "<!--$FriendLinkFont_End$-->";
            string strFriendLinkFont = MakePublic.GetStr(BottomHtml, FriendLinkFont_Star, FriendLinkFont_End);
            string FriendLinkImg_Star = "<!--$FriendLinkImg_Star$-->";
            string FriendLinkImg_End = "<!--$FriendLinkImg_End$-->";
            string strFriendLinkImg = MakePublic.GetStr(BottomHtml, FriendLinkImg_Star, FriendLinkImg_End);
            if (set.FriendLinkShowType == 0)
            {
                // Text mode: the text block is expanded, then the $FriendLink$ heading and
                // $FriendNav$ target come from navigation record 10, except that mode 1 uses a
                // fixed .html page as the target.
                BottomHtml = BottomHtml.Replace(strFriendLinkFont, GetBotFriendLinkList(strFriendLinkFont, AspxHtml));
                SSF_NavigateBar nav = SSF_NavigateBarManager.GetSSF_NavigateBarById(10);
                BottomHtml = BottomHtml.Replace("$FriendLink$", nav.NavigateName);
                if (AspxHtml == 0)
                {
                    BottomHtml = BottomHtml.Replace("$FriendNav$", nav.NavigateUrl);
                }
                else
                {
                    BottomHtml = BottomHtml.Replace("$FriendNav$", "/Pattern_1/Public/FriendLink.html");
                }
                BottomHtml = BottomHtml.Replace(strFriendLinkImg, "");
            }
            else
            {
                BottomHtml = BottomHtml.Replace(strFriendLinkFont, "");
                // Image mode: the image block is expanded from the same link list instead.
                BottomHtml = BottomHtml.Replace(strFriendLinkImg, GetBotFriendLinkList(strFriendLinkImg, AspxHtml));
            }

            return BottomHtml;
        }
        /// <summary>
        /// 生成外链
        /// </summary>
        private static string GetBotFriendLinkList(string BottomHtml, int AspxHtml)
        {
            string FriendLinkList_Star = "<!--$FriendLinkList_Star$-->";
            string FriendLinkList_End = "<!--$FriendLinkList_End$-->";
            string Str = MakePublic.GetStr(BottomHtml, FriendLinkList_Star, FriendLinkList_End);
            // Expansion happens only when GetStr returns something other than "-10-1"; otherwise
            // the input comes back unchanged.
            if (Str != "-10-1")
            {
                StringBuilder strBuilder = new StringBuilder();
                List<SSF_FriendLink> FriendLinkList = SSF_FriendLinkManager.GetAllSSF_FriendLinksShow();
                if (FriendLinkList.Count > 0)
                {
                    foreach (SSF_FriendLink f in FriendLinkList)
                    {
                        // Each pass appends a fresh copy and runs Replace over the whole builder;
                        // earlier copies already had their tokens filled, so in effect only the
                        // new copy changes. With two links the result is two filled copies in list
                        // order.
                        strBuilder.Append(Str);
                        strBuilder = strBuilder.Replace("$FName$", f.FName);
                        // Icon markup comes from GetBigPicOk with "120" and "30" as size arguments
                        // and the link name passed twice.
                        strBuilder = strBuilder.Replace("$Icon$", DALTELIX.BLL.MakePublicManager.GetBigPicOk(f.Icon, "120", "30", f.FName, f.FName));
                        strBuilder = strBuilder.Replace("$NetAddress$", f.NetAddress);
                    }
                }
                // With no links the builder stays empty, so the marked list is replaced by
                // nothing.
                BottomHtml = BottomHtml.Replace(Str, strBuilder.ToString());
            }
            return BottomHtml;
        }
        /// <summary>
        /// 底部生成帮助中心
        /// </summary>
        public static string GetBotHelp(string BottomHtml, int AspxHtml)
        {
            string BotHelpStart = "<!--$BotHelpStart$-->";
            string BotHelpEnd = "<!--$BotHelpEnd$-->";
            string Str = MakePublic.GetStr(BottomHtml, BotHelpStart, BotHelpEnd);
            if (Str != "-10-1")
            {
                // The extracted block is swapped for one copy per help type built by GetHelpList.
                BottomHtml = BottomHtml.Replace(Str, GetHelpList(Str, AspxHtml));
            }
            return BottomHtml;
        }
        /// <summary>
        /// 帮助中心微模板
        /// </summary>
        public static string GetHelpList(string Str, int AspxHtml)
        {
            StringBuilder strBuilder = new StringBuilder();
            string c_Middle = string.Empty;
            List<SSF_HelpType> htmt = new List<SSF_HelpType>();
            htmt = SSF_HelpTypeManager.GetAllSSF_HelpTypes().ToList();
            if (htmt != null)
            {
                for (int i = 0; i < htmt.Count; i++)
                {
                    // Every help type starts from an untouched copy of the block, so with three
                    // types the result is three concatenated copies, each titled with its TypeName
                    // and holding only that type's articles via GetHL.
                    c_Middle = Str;
                    c_Middle = c_Middle.Replace("$HelpTitle$", htmt[i].TypeName.ToString());
                    c_Middle = GetHL(c_Middle, AspxHtml, htmt[i].Id);
                    strBuilder.Append(c_Middle);
                }
            }
            return strBuilder.ToString();
        }
        /// <summary>
        /// 帮助中心下属
        /// </summary>
        public static string GetHL(string hl, int AspxHtml, int TypeId)
        {

            string BotHelpListStart = "<!--$BotHelpListStart$-->";
            string BotHelpListEnd = "<!--$BotHelpListEnd$-->";
            // Cuts the inner per-article block out of this type's copy; it is filled by GetHLHtml
            // using TypeId.
            string Str = MakePublic.GetStr(hl, BotHelpListStart, BotHelpListEnd);
            if (Str != "-10-1")
            {
                hl = hl.Replace(Str, GetHLHtml(Str, AspxHtml, TypeId));
            }
            return hl;
        }
        /// <summary>
        /// 帮助中心下属链接
        /// </summary>
        public static string GetHLHtml(string Str, int AspxHtml, int TypeId)
        {
            StringBuilder strBuilder = new StringBuilder();
            List<SSF_Help> helplist = new List<SSF_Help>();
            helplist = SSF_HelpManager.GetHelpByType(TypeId).ToList();
            if (helplist != null)
            {
                for (int i = 0; i < helplist.Count; i++)
                {
                    string c_new;
                    c_new = Str;
                    c_new = c_new.Replace("$ListName$", helplist[i].Title.ToString());
                    // Example for article Id 7: mode 1 gives "/Pattern_1/Help/Help_7.html", mode 0
                    // gives "/Pattern_1/Help/Help.aspx?helpId=7".
                    if (AspxHtml == 1)
                    {
                        c_new = c_new.Replace("$ListLink$", "/Pattern_1/Help/Help_" + helplist[i].Id.ToString() + ".html");
                    }
                    else
                    {
                        c_new = c_new.Replace("$ListLink$", "/Pattern_1/Help/Help.aspx?helpId=" + helplist[i].Id.ToString());
                    }
                    strBuilder.Append(c_new);
                }
            }
            return strBuilder.ToString();
        }
    }
}
