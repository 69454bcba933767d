/*
 * Sends HTML mail over SMTP from the sender account stored as mailbox record 1, and makes
 * six-character random codes of digits, capital letters or both. Send reads that account, builds a
 * UTF-8, high-priority message, logs in with the stored address and password, and reports the send
 * as a bool instead of throwing. The three code generators share GetRandomIndex, which picks each
 * character's position from a cryptographic random source.
 */
using System;
using System.Net;
using System.Text;
using System.Net.Mail;
using System.Security.Cryptography;
using DALTELIX.BLL;
using DALTELIX.Models;

/// <summary>
/// Email 的摘要说明
/// </summary>
[Serializable]
public class Email
{
    public Email()
    {
    }
    /// <summary>
    /// 发送邮件
    /// </summary>
    /// <param name="to">发送给</param>
    /// <param name="subject">主题</param>
    /// <param name="body">内容</param>
    /// <returns></returns>
    public bool Send(String to, String subject, String body)
    {
        // The sender address and password always come from the mailbox row with id 1. Both must be
        // non-empty strings, or nothing is sent and false is returned.
        SSF_MailBox model = SSF_MailBoxManager.GetSSF_MailBoxById(1);
        if (model.Email != "" && model.Password != "")//判断用户名和密码是否为空如果为空则返回false
        {
            MailMessage msg = new MailMessage();//创建消息对象
            msg.From = new MailAddress(model.Email);//发件人
            msg.To.Add(to);//收件人，多个之间用","分隔
            msg.Subject = subject;//邮件标题
            msg.Body = body;//邮件内容
            //设置优先级
            msg.Priority = MailPriority.High;
            //设置正文格式和编码方式
            msg.IsBodyHtml = true;
            msg.BodyEncoding = Encoding.UTF8;
            msg.SubjectEncoding = Encoding.UTF8;

            SmtpClient client = new SmtpClient();//创建邮件服务对象
            // The SMTP login name is the sender address itself, so the mailbox row needs no
            // separate user name.
            client.Credentials = new NetworkCredential(msg.From.Address, model.Password);
            client.DeliveryMethod = SmtpDeliveryMethod.Network;
            try
            {
                // 配置(Web.config 的 system.net/mailSettings/smtp)指定了服务器时用它,否则用发件邮箱域名的 smtp 服务器
                if (string.IsNullOrEmpty(client.Host))
                {
                    client.Host = "smtp." + msg.From.Host;
                }
                //发送邮件
                client.Send(msg);
                return true;
            }
            catch
            {
                // Any failure while choosing the host or sending ends here, so callers see only
                // false and not the cause.
                return false;
            }
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 获得随机数字密码
    /// </summary>
    /// <returns></returns>
    public string GetNumPwd()
    {
        string chars = "0123456789";
        StringBuilder sb = new StringBuilder();
        // Six passes give a fixed six-character code. Each character is drawn on its own, so
        // repeats such as 112233 can occur.
        for (int i = 0; i < 6; i++)
        {
            sb.Append(chars[GetRandomIndex(chars.Length)]);
        }
        return sb.ToString();
    }

    /// <summary>
    /// 获得随机大写字母密码
    /// </summary>
    /// <returns></returns>
    public string GetAbcPwd()
    {
        string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < 6; i++)
        {
            sb.Append(chars[GetRandomIndex(chars.Length)]);
        }
        return sb.ToString();
    }

    /// <summary>
    /// 获得随机混合密码(数字+大写字母)
    /// </summary>
    /// <returns></returns>
    public string GetMixPwd()
    {
        string chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < 6; i++)
        {
            sb.Append(chars[GetRandomIndex(chars.Length)]);
        }
        return sb.ToString();
    }

    /// <summary>
    /// Returns an index from 0 to length-1 by reading four random bytes as an unsigned integer and
    /// taking the remainder. For example, 4000000007 % 10 gives 7, which picks '7' from the digit
    /// set. A new provider is created and disposed on every call. length must be above zero, or the
    /// remainder divides by zero.
    /// </summary>
    private static int GetRandomIndex(int length)
    {
        byte[] buffer = new byte[4];
        using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
        {
            rng.GetBytes(buffer);
        }
        return (int)(BitConverter.ToUInt32(buffer, 0) % (uint)length);
    }
}
