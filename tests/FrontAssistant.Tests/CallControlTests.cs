// Log-in and call-control jobs, run through the console as FormMain joins its modules, against the stand-in.
using System;
using System.Threading;
using System.Windows.Forms;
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
	}
}
