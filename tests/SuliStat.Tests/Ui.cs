using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// The tests share the registry, the working folder and the screen.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Ui
{
	/// <summary>
	/// Runs body on an STA thread. Meanwhile each open form is handed to answer, or, with no
	/// answer, each modal one is closed; the captions of the modal ones are returned in order.
	/// </summary>
	public static List<string> Run(Action body, Action<Form> answer = null)
	{
		List<string> captions = new List<string>();
		Exception failure = null;
		Thread thread = new Thread(() =>
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
			timer.Tick += (s, e) =>
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				{
					if (form.Modal)
						captions.Add(form.Text);
					if (answer != null) answer(form); else if (form.Modal) form.Close();
				}
			};
			timer.Start();
			try { body(); }
			catch (Exception e) { failure = e; }
			timer.Dispose();
		});
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
		thread.Join();
		if (failure != null)
			throw new Exception(failure.Message, failure);
		return captions;
	}

	public static T Field<T>(object owner, string name)
	{
		return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
	}

	static readonly string[] Names = { "server", "database", "username", "password" };

	/// <summary>The four database settings under HKEY_CURRENT_USER\SuliStat; null for a missing one.</summary>
	public static string[] Settings
	{
		get
		{
			RegistryKey k = Registry.CurrentUser.CreateSubKey("SuliStat");
			return Names.Select(n => k.GetValue(n) as string).ToArray();
		}
		set
		{
			RegistryKey k = Registry.CurrentUser.CreateSubKey("SuliStat");
			for (int i = 0; i < Names.Length; i++)
				if (value[i] == null) k.DeleteValue(Names[i], false); else k.SetValue(Names[i], value[i]);
			// Close writes the values to disk at once; under Mono they would otherwise wait.
			k.Close();
		}
	}

	/// <summary>Runs body with the database settings set to values, then puts the earlier ones back.</summary>
	public static T WithSettings<T>(string[] values, Func<T> body)
	{
		string[] before = Settings;
		Settings = values;
		try { return body(); }
		finally { Settings = before; }
	}
}
