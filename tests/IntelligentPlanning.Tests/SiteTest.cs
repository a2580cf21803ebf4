/*
 * Each test gets a fresh site stand-in on a free loopback port and the shipped settings pointed at
 * it. The tests share Scheme and HttpHelper's token, so they run one at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using TmylSite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IntelligentPlanning.Tests
{
    public abstract class SiteTest : IDisposable
    {
        protected readonly StringWriter SiteLog = new StringWriter();
        protected readonly Site Site;
        protected readonly ConfigurationStatus.SCPlan Plan;
        protected readonly TMYL Pt = new TMYL();

        protected SiteTest()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Site = new Site(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TmylSite.json"), SiteLog);
            Site.Start(port);
            Plan = Program.LoadSettings(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IntelligentPlanning.json"));
            Scheme.CurrentConfiguration.Line = "http://127.0.0.1:" + port;
        }

        /// <summary>
        /// Logs in, typing into the captcha dialog the code that it shows, with pPrefix in front.
        /// </summary>
        protected bool LogIn(string pPassword, ref string pHint, string pPrefix = "")
        {
            using (Timer user = new Timer { Interval = 50 })
            {
                user.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault();
                    if (dialog != null)
                    {
                        user.Stop();
                        dialog.Controls.OfType<TextBox>().Single().Text = pPrefix + dialog.Controls.OfType<Label>().Single().Text;
                        dialog.Controls.OfType<Button>().Single().PerformClick();
                    }
                };
                user.Start();
                return Pt.WebLoginMain(Scheme.CurrentAccount.ID, pPassword, ref pHint);
            }
        }

        protected bool LogIn()
        {
            string hint = "";
            return LogIn(Scheme.CurrentAccount.Password, ref hint);
        }

        public void Dispose()
        {
            Site.Stop();
        }
    }
}
