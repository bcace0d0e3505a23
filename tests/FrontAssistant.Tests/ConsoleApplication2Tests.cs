// Runs ConsoleApplication2 as a user does (mono ConsoleApplication2.exe) in a temp folder with its own config,
// CRM data file and mail account, and reads what it printed and mailed.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace FrontAssistant.Tests
{
	/// <summary>
	/// xUnit creates a new instance for each test, so each test gets a fresh folder from the
	/// constructor and loses it in Dispose.
	/// </summary>
	public class ConsoleApplication2Tests : IDisposable
	{
		/// <summary>
		/// The "N" format gives 32 hex digits without hyphens, so parallel runs never share a
		/// folder.
		/// </summary>
		private readonly string m_dir = Path.Combine(Path.GetTempPath(), "ca2-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// The same list goes into the toEmails setting and into the assertion that each address
		/// gets exactly one mail.
		/// </summary>
		private static readonly string[] m_recipients = { "security@test", "manager@test" };

		public ConsoleApplication2Tests()
		{
			Directory.CreateDirectory(m_dir);
			// The program and its libraries are copied next to a config of its own, so the run
			// does not read the test project's settings.
			foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory).Where(f => f.EndsWith(".dll") || f.EndsWith("ConsoleApplication2.exe")))
				File.Copy(file, Path.Combine(m_dir, Path.GetFileName(file)));
			File.WriteAllText(Path.Combine(m_dir, "ConsoleApplication2.exe.config"),
				"<configuration><appSettings>" +
				"<add key=\"appVersion\" value=\"test\" /><add key=\"crmURL\" value=\"crm.xml\" />" +
				"<add key=\"crmUsername\" value=\"audit@test\" /><add key=\"crmPassword\" value=\"pw\" />" +
				"<add key=\"mandrillKey\" value=\"key\" /><add key=\"toEmails\" value=\"" + string.Join(";", m_recipients) + "\" />" +
				"<add key=\"fromEmail\" value=\"audit@test\" /></appSettings></configuration>");
			File.WriteAllText(Path.Combine(m_dir, "mandrill-account.xml"), "<account key=\"key\" reputation=\"7\" pickup=\"mail\" />");
		}

		public void Dispose()
		{
			// Deletes recursively, including the mail folder the program may have created.
			Directory.Delete(m_dir, true);
		}

		private static string Card(string name, string number, int agent)
		{
			// The agent number becomes the last digit of the modifiedby ID, so only 0 to 9 form a
			// valid ID; 1 and 2 match the two agents in the data file.
			return "<softcom_creditcards id=\"" + Guid.NewGuid() + "\" softcom_name=\"" + name + "\" tri_creditcardnumber=\"" + number +
				"\" modifiedby=\"00000000-0000-0000-0000-00000000000" + agent + "\" />";
		}

		private string Run(params string[] cards)
		{
			// The data file is rewritten on every run: the logged-in user and two agents, followed
			// by the given cards.
			File.WriteAllText(Path.Combine(m_dir, "crm.xml"), "<organization version=\"9.0\">" +
				"<systemuser id=\"00000000-0000-0000-0000-000000000000\" fullname=\"Audit\" domainname=\"audit@test\" password=\"pw\" />" +
				"<systemuser id=\"00000000-0000-0000-0000-000000000001\" fullname=\"Anna Berg\" />" +
				"<systemuser id=\"00000000-0000-0000-0000-000000000002\" fullname=\"Tom Lund\" />" +
				string.Concat(cards) + "</organization>");
			Process process = Process.Start(new ProcessStartInfo("mono", "ConsoleApplication2.exe")
				{ WorkingDirectory = m_dir, UseShellExecute = false, RedirectStandardOutput = true });
			// Output is read to the end before waiting for exit, so a full pipe cannot stall the
			// child process.
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			Assert.Equal(0, process.ExitCode);
			Assert.Contains("CRM version 9.0.", output);
			return output;
		}

		private string[] Mails()
		{
			string folder = Path.Combine(m_dir, "mail");
			// Returns no mails when the program never created the folder.
			return Directory.Exists(folder) ? Directory.GetFiles(folder, "*.eml").Select(File.ReadAllText).ToArray() : new string[0];
		}

		[Fact]
		public void NumericCardNumbers_MailEachRecipientListingTheAgents()
		{
			// Two of the three numbers are plain digits, one from each agent, so the mail reports
			// 2 cards and names each agent once.
			string output = Run(Card("Visa", "4111111111111111", 1), Card("Company card", "**** 1881", 1), Card("Master", "5500000000000004", 2));

			Assert.DoesNotContain("No issues found", output);
			string[] mails = Mails();
			Assert.Equal(m_recipients.Length, mails.Length);
			foreach (string to in m_recipients)
			{
				string mail = Assert.Single(mails, m => m.Contains("To: " + to));
				Assert.Contains("There are 2 credit cards", mail);
				foreach (string agent in new[] { "Anna Berg", "Tom Lund" })
					Assert.Single(Regex.Matches(mail, "^" + agent + "\r?$", RegexOptions.Multiline).Cast<Match>());
			}
		}

		[Fact]
		public void NoNumericCardNumbers_NoMail()
		{
			// A masked number and an empty one are not counted, so the program reports no issues
			// and sends nothing.
			string output = Run(Card("Visa", "**** 1111", 1), Card("Master", "", 2));

			Assert.Contains("No issues found - not emailing", output);
			Assert.Empty(Mails());
		}
	}
}
