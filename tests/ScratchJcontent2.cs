using System.IO;
using System.Threading;
using Xunit;

namespace Tests
{
    public class ScratchJcontent2
    {
        [Fact]
        public void Explore()
        {
            string[] cmds = File.ReadAllLines("/tmp/jc2/cmds");
            using (var client = Client.InTown(uint.Parse(cmds[0])))
            {
                var log = new StringWriter();
                foreach (string c in cmds)
                {
                    if (c.StartsWith("sleep ")) Thread.Sleep((int)(double.Parse(c.Substring(6)) * 1000));
                    else if (c == "show") log.WriteLine("== show\n" + client.Show());
                    else if (c.StartsWith("wait ")) { try { client.WaitFor(c.Substring(5), 15); } catch (System.Exception) { } log.WriteLine("== " + c + "\n" + client.LastShow); }
                    else if (c.Contains(" ")) { client.Send(c); Thread.Sleep(600); }
                }
                File.WriteAllText("/tmp/jc2/out", log.ToString());
            }
        }
    }
}
