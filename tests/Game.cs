// Test support: one start of the game through the host's scenes, with its own data folder, as a new
// process would have it (the scripts' static fields back at their first values).
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using BingoHost;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public sealed class Game : IDisposable
	{
		public readonly StringWriter Output = new StringWriter();
		public readonly string DataPath;
		public GameHost Host { get; private set; }

		public Game(string dataPath = null)
		{
			DataPath = dataPath ?? Path.Combine(Path.GetTempPath(), "bingo-test-" + Guid.NewGuid().ToString("N"));
			Start();
		}

		/// <summary>A new start of the game on the same data folder.</summary>
		public void Start()
		{
			Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", DataPath);
			Environment.SetEnvironmentVariable("UNITY_RANDOM_SEED", "7");
			ResetStatics(typeof(GlobalVariables).Assembly);
			UnityEngine.Random.InitState(7);
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			Console.SetOut(Output);
			Host = new GameHost(Output);
			Host.Start();
		}

		static void ResetStatics(Assembly assembly)
		{
			foreach (Type type in assembly.GetTypes())
			{
				if (type.ContainsGenericParameters) continue;
				foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
				// Invoking TypeInitializer through reflection does not run it again; a call from emitted code does.
				if (type.TypeInitializer == null) continue;
				var rerun = new DynamicMethod("RerunTypeInitializer", null, null, type.Module, true);
				ILGenerator il = rerun.GetILGenerator();
				il.Emit(OpCodes.Call, type.TypeInitializer);
				il.Emit(OpCodes.Ret);
				rerun.Invoke(null, null);
			}
		}

		public void Run(params string[] commands) { foreach (string c in commands) Host.Execute(c); }

		/// <summary>From the start to the menu; the daily bonus of a first visit in the day is closed unless kept open.</summary>
		public Game ToMenu(bool keepDailyBonus = false)
		{
			Run("wait 3", "tap PlayButton", "wait 0.1");
			if (!keepDailyBonus && Find("DailyBonus") != null) Run("tap DailyBonus/CloseButton");
			return this;
		}

		public void Wait(float seconds) => Host.Wait(seconds);

		public GameObject Find(string path) => GameObject.Find(path);

		public T Find<T>(string path) => GameObject.Find(path).GetComponent<T>();

		/// <summary>What the game printed since the last call.</summary>
		public string TakeOutput()
		{
			string text = Output.ToString();
			Output.GetStringBuilder().Clear();
			return text;
		}

		public void Dispose()
		{
			try { Directory.Delete(DataPath, true); } catch (IOException) { }
		}
	}
}
