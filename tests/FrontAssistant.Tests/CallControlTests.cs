// Log-in and call-control jobs, run through the console as FormMain joins its modules, against the stand-in.
using System;
using System.Threading;
using System.Windows.Forms;
using DorbeNor;
using Xunit;

namespace FrontAssistant.Tests
{
	[Collection(CallControlPort.Name)]
	public class CallControlTests
	{
		[Fact]
		public void LoginShowsMainWindow()
		{
			using (ConsoleSession s = new ConsoleSession())
			{
				Assert.True(s.Invoke(() => s.Main.Visible && !s.Login.Visible));
				Assert.Null(s.Error);
			}
		}

		[Fact]
		public void MakeCallHoldResumeEnd()
		{
			using (ConsoleSession s = new ConsoleSession())
			{
				s.Press(SelvatorWTConst.VOISSWT_MAKE_CALL);
				s.Confirm<dlgCallControlMakeCall>(d => d.cbPhoneNumber.Text = "5559999");
				Assert.True(s.WaitForCall("555-9999", "Active"), string.Join("; ", s.Calls()) + s.Error);
				s.Press(SelvatorWTConst.VOISSWT_HOLD);
				Assert.True(s.WaitForCall("555-9999", "On hold"), string.Join("; ", s.Calls()) + s.Error);
				s.Press(SelvatorWTConst.VOISSWT_RESUME_CALL);
				Assert.True(s.WaitForCall("555-9999", "Active"), string.Join("; ", s.Calls()) + s.Error);
				s.Press(SelvatorWTConst.VOISSWT_DROP);
				s.Answer("btYes");
				Assert.True(ConsoleSession.WaitFor(() => s.Calls().Length == 0), string.Join("; ", s.Calls()) + s.Error);
				Assert.Null(s.Error);
			}
		}
	}
}
