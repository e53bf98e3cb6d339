/*
 * Exercises the engine library through xunit facts: the logger with its console observer, named
 * profile accumulators and their per-key statistics, C#-style type names, loading assemblies from
 * a folder, and the opt-in instance creation helper. Several tests change process-wide state
 * (Console.Out, the singleton logger, the helper's static switch) and restore it in finally blocks
 * so later tests start from the defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using gartaVel.Engine.Extensions;
using gartaVel.Engine.Log;
using gartaVel.Engine.Profiling;
using LitJson;
using Xunit;

namespace Games.Tests.Library
{
	public class EngineTests
	{
		/// <summary>
		/// Nested generic pair whose expected name joins the nesting levels with + and keeps the
		/// declaring EngineTests prefix.
		/// </summary>
		class Outer<T> { public class Inner<U> { } }
		class Made { }
		class Other { }

		[Fact]
		public void LoggerDeliversQueuedMessagesToTheConsoleObserver()
		{
			var output = new StringWriter();
			TextWriter original = Console.Out;
			Console.SetOut(output);
			// Locks Console.Out, the synchronized writer that SetOut installs, so a read never
			// overlaps a write from the logger's thread.
			Func<string> text = () => { lock (Console.Out) return output.ToString(); };
			try
			{
				using (new ConsoleWriteLogObserver())
				{
					// The warning is logged before the singleton logger exists, so the test checks
					// that it is held and delivered once the logger is created.
					LoggerLT.Warning("queued {0} of {1}", 1, 2);
					LoggerLT.CreateSingletonLogger();
					// Delivery is asynchronous, so this polls for up to 10000 ms. If the text
					// never arrives, the Matches assert below fails.
					SpinWait.SpinUntil(() => text().Contains("<Warning>:queued 1 of 2"), 10000);
				}
			}
			finally
			{
				LoggerLT.EndLogger();
				Console.SetOut(original);
			}
			// Expects a [hh:mm:ss] timestamp before the level tag.
			Assert.Matches(@"\[\d\d:\d\d:\d\d\]<Warning>:queued 1 of 2", text());
		}

		[Fact]
		public void ProfilingAccumulatesSamplesPerKey()
		{
			// Accumulators are cached by name, and Default is registered under the name Default.
			ProfileAccumulator accumulator = ProfileAccumulator.Accumulators.GetProfileAccumulator("tests");
			Assert.Same(accumulator, ProfileAccumulator.Accumulators.GetProfileAccumulator("tests"));
			Assert.Same(ProfileAccumulator.Default, ProfileAccumulator.Accumulators.GetProfileAccumulator("Default"));
			accumulator.Accumulate("load", 2);
			accumulator.Accumulate("load", 4);
			// Disposing even an empty section records one sample under its key.
			using (accumulator.CreateProfileSection("draw")) { }
			AccumulateTable load = accumulator.GetResult().Single(r => r.Key == "load");
			// Samples 2 and 4 give total 6, count 2, average 6/2 = 3, max 4 and min 2.
			Assert.Equal((3f, 4f, 2f, 6f, 2), (load.Average, load.Max, load.Min, load.Total, load.Count));
			Assert.Equal(1, accumulator.GetResult().Single(r => r.Key == "draw").Count);
			accumulator.Clear();
			Assert.Empty(accumulator.GetResult());
		}

		[Fact]
		public void ProfilingResultsAreReadWhileAnotherThreadAddsKeys()
		{
			ProfileAccumulator accumulator = ProfileAccumulator.Accumulators.GetProfileAccumulator("concurrent");
			var writer = System.Threading.Tasks.Task.Run(() =>
			{
				for (int i = 0; i < 200000; i++)
					accumulator.Accumulate("key" + i, 1);
			});
			// Reads results repeatedly while new keys are being added. The test fails if GetResult
			// throws during that growth or if the final read misses any of the 200000 keys.
			while (!writer.IsCompleted)
				accumulator.GetResult();
			writer.Wait();
			Assert.Equal(200000, accumulator.GetResult().Length);
		}

		[Theory]
		[InlineData(typeof(string), true, "String")]
		[InlineData(typeof(Dictionary<string, List<int>>), true, "Dictionary<String, List<Int32>>")]
		[InlineData(typeof(List<int>), false, "List`1<Int32>")]
		[InlineData(typeof(Outer<int>.Inner<string>), true, "EngineTests+Outer<Int32>+Inner<String>")]
		public void TypeNamesReadAsCSharp(Type type, bool trimArgCount, string expected)
		{
			// trimArgCount decides whether the `1 arity suffix is dropped from generic type names.
			Assert.Equal(expected, type.GetCSharpRepresentation(trimArgCount));
		}

		[Fact]
		public void LoadsAssembliesOfTheBaseDirectory()
		{
			var names = AssemblyExtension.LoadAllAssembliesByBaseDirectory().Select(a => a.GetName().Name).ToList();
			Assert.Contains("ChatServerDefinition", names);
			Assert.Contains("InnNetworkAPIDefinitions", names);
		}

		[Fact]
		public void SkipsFilesThatAreNotAssemblies()
		{
			string folder = Directory.CreateTempSubdirectory().FullName;
			// A text file with a .dll extension must be left out without the load throwing.
			File.WriteAllText(Path.Combine(folder, "junk.dll"), "not an assembly");
			Assert.DoesNotContain(AssemblyExtension.LoadAllAssembliesByDirectory(folder), a => a.GetName().Name == "junk");
			Directory.Delete(folder, true);
		}

		[Fact]
		public void JitHelperCreatesRegisteredTypesOnlyWhenSwitchedOn()
		{
			Assert.IsType<Made>(CustomTypeCreateHelperForJIT.Add<Made>(() => new Made()));
			CustomTypeCreateHelperForJIT.UseCustomTypeCreateHelperForJIT = true;
			try
			{
				Assert.IsType<Made>(CustomTypeCreateHelperForJIT.CreateInstance(typeof(Made)));
				Assert.IsType<Other>(CustomTypeCreateHelperForJIT.Add<Other>(() => new Other()));
				Assert.Null(CustomTypeCreateHelperForJIT.CreateInstance(typeof(List<Made>)));
				// Made was registered by the first Add while the switch was off, so registering it
				// again is rejected.
				Assert.Throws<ArgumentException>(() => CustomTypeCreateHelperForJIT.Add<Made>(() => new Made()));
			}
			finally
			{
				// The switch is static, so it is reset for the tests that follow.
				CustomTypeCreateHelperForJIT.UseCustomTypeCreateHelperForJIT = false;
			}
		}
	}
}
