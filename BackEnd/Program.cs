// The start of the back end: makes the database from db/schema.sql when its file does not exist yet, starts the
// business layer, makes the system user current and runs the one job named on the command line.
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using DortaNix.Common;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using Mono.Data.Sqlite;
using Newtonsoft.Json;

namespace BackEnd
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length == 0 || (args[0] == "import" && args.Length != 3))
			{
				Console.Error.WriteLine("usage: BackEnd <Class>.<Method> [argument ...]\n       BackEnd import <idImportRule> <file>");
				return 2;
			}
			try
			{
				Start();
				object result = args[0] == "import" ? Importer.Run(long.Parse(args[1]), args[2]) : Run(args[0], args.Skip(1).ToArray());
				Console.WriteLine(JsonConvert.SerializeObject(result, Formatting.Indented, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore }));
				return 0;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("error: " + e);
				return 1;
			}
		}

		/// <summary>Makes the database when its file is missing, then starts the business layer as a console program.</summary>
		public static void Start()
		{
			// Magick.NET's native library carries its own GLib, which aborts when the system's GLib (libgdiplus, System.Drawing)
			// was loaded first in the process; loaded first, it serves libgdiplus too, which then reads the system's fontconfig files.
			ImageMagick.MagickNET.SetFontConfigDirectory("/etc/fonts");
			ImageMagick.MagickNET.Initialize();
			CreateDatabase(ConfigurationManager.ConnectionStrings["DefaultConnection"].ConnectionString);
			InitDataConnection.Startup(ApplicationStartup.ConsoleApp);
			UserSecurityDto.Instance(Consts.SystemUserName, true);
		}

		static void CreateDatabase(string connectionString)
		{
			if (File.Exists(new SqliteConnectionStringBuilder(connectionString).DataSource))
				return;
			string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db");
			using (var connection = new SqliteConnection(connectionString))
			{
				connection.Open();
				foreach (string script in new[] { "schema.sql", "seed.sql" }.Select(name => Path.Combine(folder, name)).Where(File.Exists))
					using (var command = new SqliteCommand(File.ReadAllText(script), connection))
						command.ExecuteNonQuery();
			}
		}

		/// <summary>Calls the public method "Class.Method" of the business layer with each argument JSON converted to its parameter's type.</summary>
		public static object Run(string job, params string[] arguments)
		{
			int dot = job.LastIndexOf('.');
			string typeName = job.Substring(0, dot), methodName = job.Substring(dot + 1);
			Type[] types = typeof(InitDataConnection).Assembly.GetExportedTypes().Where(t => t.FullName == typeName || t.Name == typeName).ToArray();
			if (types.Length != 1)
				throw new ArgumentException(types.Length == 0 ? "No class " + typeName : typeName + " is ambiguous: give its full name");
			// Overloads that take fewer bare arguments as text come first: "2" is the id 2 where an overload takes a number there
			foreach (MethodInfo method in types[0].GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).Where(m => m.Name == methodName)
				.OrderBy(m => m.GetParameters().Take(arguments.Length).Where((p, i) => p.ParameterType == typeof(string) && !arguments[i].StartsWith("\"")).Count()))
			{
				ParameterInfo[] parameters = method.GetParameters();
				if (arguments.Length > parameters.Length || parameters.Skip(arguments.Length).Any(p => !p.IsOptional))
					continue;
				object[] values;
				try
				{
					values = parameters.Select((p, i) => i < arguments.Length ? Convert(arguments[i], p.ParameterType) : p.DefaultValue).ToArray();
				}
				catch (JsonException)
				{
					continue;
				}
				object target = method.IsStatic ? null : Activator.CreateInstance(types[0]);
				object result;
				try
				{
					result = method.Invoke(target, values);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException;
				}
				if (result is Task task)
				{
					task.Wait();
					result = task.GetType().GetProperty("Result")?.GetValue(task);
				}
				return method.ReturnType == typeof(void) ? "done" : result;
			}
			throw new ArgumentException("No method " + job + " takes " + arguments.Length + " argument(s) of these values");
		}

		static object Convert(string argument, Type type)
		{
			if (type == typeof(string) && !argument.StartsWith("\""))
				return argument;
			// Json.NET rounds a number with a fraction into a whole-number type (-33.86 becomes -34); such an argument belongs to another overload
			if (argument.Contains('.') && new[] { typeof(int), typeof(long), typeof(short), typeof(byte) }.Contains(Nullable.GetUnderlyingType(type) ?? type))
				throw new JsonSerializationException(argument + " is not a whole number");
			return JsonConvert.DeserializeObject(argument, type);
		}
	}
}
