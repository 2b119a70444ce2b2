// The start of the back end: makes the database from db/schema.sql when its file does not exist yet, starts the
// business layer, makes the system user current and runs the one job (or chain of calls) named on the command line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using DortaNix.Common;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using EntitySpaces.Core;
using Mono.Data.Sqlite;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace BackEnd
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length == 0 || (args[0].StartsWith("import") && args.Length != 3))
			{
				Console.Error.WriteLine("usage: BackEnd <Class>.<Method> [argument ...] [then <Class or @N>.<Method> [argument ...] ...]\n       BackEnd import <idImportRule> <file>\n"
					+ "       BackEnd import-zones <idImportRule> <file>\n       BackEnd import-address-points <idImportRule> <file>\n       BackEnd book <idClient> <ConsignmentImportDto JSON>\n       BackEnd pod <idClient> <idUser> <RequestSendPodDataDto JSON>");
				return 2;
			}
			try
			{
				Start();
				object result = args[0].StartsWith("import") ? Importer.Run(args[0], long.Parse(args[1]), args[2]) : Run(args[0] == "book" ? "Importer.Book" : args[0] == "pod" ? "Importer.Pod" : args[0], args.Skip(1).ToArray());
				Console.WriteLine(JsonConvert.SerializeObject(result, Formatting.Indented, Json));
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
			// Mono's HttpUtility looks up its encoder in the web configuration, which starts System.Web's configuration system in
			// place of the program's own: App.config's connection strings and settings would be gone for the rest of the run.
			System.Web.Util.HttpEncoder.Current = new System.Web.Util.HttpEncoder();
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

		/// <summary>
		/// Calls the public method "Class.Method" of the business layer (or of Importer) with each argument JSON converted to its
		/// parameter's type, preferring the overload whose parameters keep the arguments' kinds as written, then the one with fewer
		/// object parameters. "then" starts a further call, in which "@N" (or "@" for the previous call) stands for the Nth call's
		/// result, with any property names after dots, as an argument or as what "@N.Method" is called on. Returns the last result.
		/// </summary>
		public static object Run(string job, params string[] arguments)
		{
			var results = new List<object>();
			var call = new List<string> { job };
			foreach (string argument in arguments.Append("then"))
				if (argument != "then")
					call.Add(argument);
				else
				{
					results.Add(Call(call[0], call.Skip(1).ToArray(), results));
					call.Clear();
				}
			return results.Last();
		}

		static object Call(string job, string[] arguments, List<object> results)
		{
			int dot = job.LastIndexOf('.');
			string typeName = job.Substring(0, dot), methodName = job.Substring(dot + 1);
			object target = Reference.IsMatch(typeName) ? Result(typeName, results) : null;
			Type[] types = target != null ? new[] { target.GetType() } : typeof(InitDataConnection).Assembly.GetExportedTypes().Append(typeof(Importer)).Where(t => t.FullName == typeName || t.Name == typeName).ToArray();
			if (types.Length != 1)
				throw new ArgumentException(types.Length == 0 ? "No class " + typeName : typeName + " is ambiguous: give its full name");
			// An instance method runs on the result named, else on the class's own Instance, else on a new object, made from the
			// first arguments when the class has no parameterless constructor.
			PropertyInfo instance = types[0].GetProperty("Instance", BindingFlags.Public | BindingFlags.Static);
			ConstructorInfo[] constructors = target != null || instance != null || types[0].GetConstructor(Type.EmptyTypes) != null ? new ConstructorInfo[1] : types[0].GetConstructors();
			var chosen = (from method in types[0].GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).Where(m => m.Name == methodName)
				from constructor in method.IsStatic ? new ConstructorInfo[1] : constructors
				let first = constructor?.GetParameters().Length ?? 0
				let made = Values(constructor?.GetParameters() ?? new ParameterInfo[0], arguments.Take(first).ToArray(), results)
				let values = Values(method.GetParameters(), arguments.Skip(first).ToArray(), results)
				where made != null && values != null
				orderby arguments.Zip(made.Concat(values), Keeps).Count(keeps => keeps) descending, method.GetParameters().Count(p => p.ParameterType == typeof(object))
				select new { method, constructor, made, values }).FirstOrDefault();
			if (chosen == null)
				throw new ArgumentException("No method " + job + " takes " + arguments.Length + " argument(s) of these values");
			object result;
			try
			{
				target = chosen.method.IsStatic ? null : target ?? instance?.GetValue(null) ?? (chosen.constructor ?? types[0].GetConstructor(Type.EmptyTypes)).Invoke(chosen.made);
				result = chosen.method.Invoke(target, chosen.values);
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
			return chosen.method.ReturnType == typeof(void) ? "done" : result;
		}

		/// <summary>The arguments converted to the parameters' types, with the defaults of optional parameters left out; null when they don't fit.</summary>
		static object[] Values(ParameterInfo[] parameters, string[] arguments, List<object> results)
		{
			if (arguments.Length > parameters.Length || parameters.Skip(arguments.Length).Any(p => !p.IsOptional))
				return null;
			try
			{
				return parameters.Select((p, i) => i < arguments.Length ? Convert(arguments[i], p.ParameterType, results) : p.DefaultValue).ToArray();
			}
			catch (JsonException)
			{
				return null;
			}
		}

		static object Convert(string argument, Type type, List<object> results)
		{
			if (Reference.IsMatch(argument))
			{
				object value = Result(argument, results);
				if (value == null || type.IsInstanceOfType(value))
					return value;
				if (!type.IsArray || !type.GetElementType().IsInstanceOfType(value))
					throw new JsonSerializationException(argument + " is no " + type.Name);
				// One result for a params array.
				Array one = Array.CreateInstance(type.GetElementType(), 1);
				one.SetValue(value, 0);
				return one;
			}
			if (type == typeof(string) && !argument.StartsWith("\""))
				return argument;
			// Json.NET rounds a number with a fraction into a whole-number type (-33.86 becomes -34); such an argument belongs to another overload
			if (argument.Contains('.') && new[] { typeof(int), typeof(long), typeof(short), typeof(byte) }.Contains(Nullable.GetUnderlyingType(type) ?? type))
				throw new JsonSerializationException(argument + " is not a whole number");
			try
			{
				return JsonConvert.DeserializeObject(argument, type, Json);
			}
			catch (JsonReaderException)
			{
				// Not JSON: a bare string, such as an enum's name or a file's path.
				return JsonConvert.DeserializeObject(JsonConvert.ToString(argument), type, Json);
			}
		}

		static readonly Regex Reference = new Regex(@"^@(\d*)((\.\w+)*)$");

		/// <summary>The result "@N.Property..." names; a number after a dot picks that item (from 0) of a list or collection.</summary>
		static object Result(string reference, List<object> results)
		{
			Match match = Reference.Match(reference);
			object value = results[match.Groups[1].Value == "" ? results.Count - 1 : int.Parse(match.Groups[1].Value) - 1];
			foreach (string name in match.Groups[3].Captures.Cast<Capture>().Select(c => c.Value.Substring(1)))
			{
				if (value == null)
					throw new ArgumentException(reference + ": the value before ." + name + " is null");
				value = int.TryParse(name, out int index) ? ((IEnumerable)value).Cast<object>().ElementAt(index) : value.GetType().GetProperty(name).GetValue(value);
			}
			return value;
		}

		/// <summary>Whether a plain value (number, true/false, string, date, enum) keeps the kind of JSON value its argument is written
		/// as; an object made from the argument, and a result, count as kept.</summary>
		static bool Keeps(string argument, object value) => Reference.IsMatch(argument) || value != null && !(value is ValueType || value is string) || Kind(argument) == Kind(JsonConvert.SerializeObject(value));

		/// <summary>The kind of JSON value: number, true/false, string (also a bare one), date, object, list...</summary>
		static JTokenType Kind(string json)
		{
			try
			{
				JTokenType kind = JToken.Parse(json).Type;
				return kind == JTokenType.Float ? JTokenType.Integer : kind;
			}
			catch (JsonReaderException)
			{
				return JTokenType.String;
			}
		}

		static readonly JsonSerializerSettings Json = new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ContractResolver = new ShortestConstructor(), Converters = { new EntityColumns(), new FileLocationByIdOrPath() } };

		/// <summary>An entity is written as its column values, without loading its child rows; a collection as a list of those.</summary>
		class EntityColumns : JsonConverter<esEntity>
		{
			public override bool CanRead => false;
			public override esEntity ReadJson(JsonReader reader, Type type, esEntity existingValue, bool hasExistingValue, JsonSerializer serializer) => throw new NotSupportedException();
			public override void WriteJson(JsonWriter writer, esEntity entity, JsonSerializer serializer) => serializer.Serialize(writer, entity.GetCurrentListOfColumns().ToDictionary(c => c, entity.GetColumn));
		}

		/// <summary>A FileLocationDto is read from its id, or from the path of a file not stored yet.</summary>
		class FileLocationByIdOrPath : JsonConverter<FileLocationDto>
		{
			public override bool CanWrite => false;
			public override void WriteJson(JsonWriter writer, FileLocationDto value, JsonSerializer serializer) => throw new NotSupportedException();
			public override FileLocationDto ReadJson(JsonReader reader, Type type, FileLocationDto existingValue, bool hasExistingValue, JsonSerializer serializer) =>
				reader.TokenType == JsonToken.Integer ? new FileLocationDto(UserSecurityDto.GetCurrentUser(), (long)reader.Value)
				: reader.TokenType == JsonToken.String ? new FileLocationDto((string)reader.Value) : throw new JsonSerializationException("A FileLocationDto is given by its id or a file's path");
		}

		/// <summary>A class without a parameterless constructor is read through its shortest public one: the JSON properties named
		/// like its parameters go to it, the others are set after.</summary>
		class ShortestConstructor : DefaultContractResolver
		{
			protected override JsonObjectContract CreateObjectContract(Type type)
			{
				JsonObjectContract contract = base.CreateObjectContract(type);
				ConstructorInfo constructor = type.GetConstructors().OrderBy(c => c.GetParameters().Length).FirstOrDefault();
				if (contract.DefaultCreator == null && contract.CreatorParameters.Count == 0 && constructor != null && !type.IsAbstract)
				{
					contract.OverrideCreator = values => constructor.Invoke(values);
					foreach (JsonProperty parameter in CreateConstructorParameters(constructor, contract.Properties))
						contract.CreatorParameters.Add(parameter);
				}
				return contract;
			}
		}
	}
}
