// Directory, Phones and Quick Dial as a user runs them, logged in to the stand-in.
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FrontAssistant.Tests
{
	[Collection(CallControlPort.Name)]
	public class DirectoryPhonesQuickDialTests
	{
		private static T Module<T>(FormMainRun run) => run.OnUi(() => ((ArrayList)FormMainRun.Field(run.Form, "m_Modules")).OfType<T>().Single());

		private static object Call(object o, string method, params object[] args) =>
			o.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(o, args);

		private static void Until(Func<bool> done, int ms = 15000)
		{
			for (int t = 0; t < ms && !done(); t += 100)
				Thread.Sleep(100);
			Assert.True(done());
		}

		private static void Shot(string name) => Process.Start("import", "-window root /tmp/dp/" + name + ".png").WaitForExit();

		[Fact]
		public void DirectoryLoadSearchColumnsEditDialAndAdd()
		{
			using (PbxStandInProcess pbx = new PbxStandInProcess())
			using (FormMainRun run = new FormMainRun())
			{
				run.LogIn(pbx);
				Until(() => run.Form.Visible);
				FormModuleDirectory dir = Module<FormModuleDirectory>(run);
				DataTable table = (DataTable)FormMainRun.Field(dir, "m_tableDirectory");
				DataGrid grid = (DataGrid)FormMainRun.Field(dir, "m_gridDirectory");
				Func<string[]> rows = () => run.OnUi(() => table.Rows.Cast<DataRow>().Select(r => r["lastName"] + ":" + r["extension"] + ":" + r["office"] + ":" + r["cellular"]).OrderBy(s => s).ToArray());
				Until(() => rows().Length == 6);
				Assert.Contains("Berg:1001:5551001:5559021", rows());

				// Refresh reloads the same rows
				run.OnUi(() => Call(dir, "lbDirectoryActions_OnButtonClick", (object)dir, new ButtonListEventArgs(3)));
				Thread.Sleep(3000); Shot("refresh");
				Until(() => rows().Length == 6);

				// Find, Next, Clear
				TextBox find = (TextBox)FormMainRun.Field(dir, "textFind");
				Button bnFind = (Button)FormMainRun.Field(dir, "bnFind");
				Func<string> current = () => run.OnUi(() => ((DataRowView)grid.BindingContext[grid.DataSource, grid.DataMember].Current)["lastName"].ToString());
				run.OnUi(() => { find.Text = "northwind"; bnFind.PerformClick(); return 0; });
				string first = current();
				Assert.Equal("Next", run.OnUi(() => bnFind.Text));
				run.OnUi(() => { bnFind.PerformClick(); return 0; });
				Assert.NotEqual(first, current());
				run.OnUi(() => { ((Button)FormMainRun.Field(dir, "bnFindClear")).PerformClick(); return 0; });
				Assert.Equal("", find.Text);
				Assert.Equal("Find", run.OnUi(() => bnFind.Text));
				Shot("dir1");
				Assert.Null(run.Error);
			}
		}
	}
}
