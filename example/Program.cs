using System;
using System.Linq;
using System.Reflection;

/// <summary>
/// The start: does Unity's part for one job of the game's scripts, named by the first argument.
/// `list` names the jobs.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		var jobs = typeof(Program).Assembly.GetTypes()
			.SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static))
			.Select(m => new { m, job = m.GetCustomAttribute<JobAttribute>() })
			.Where(x => x.job != null)
			.OrderBy(x => x.job.Name)
			.ToList();
		string name = args.Length > 0 ? args[0] : "list";
		var found = jobs.FirstOrDefault(x => x.job.Name == name);
		if (found == null)
		{
			if (name != "list")
				Console.WriteLine("unknown job: " + name);
			Console.WriteLine("jobs:");
			foreach (var x in jobs)
				Console.WriteLine("  " + x.job.Name.PadRight(16) + x.job.Description);
			return name == "list" ? 0 : 1;
		}
		found.m.Invoke(null, null);
		return 0;
	}
}

/// <summary>Marks a public static method as a job of the start command.</summary>
[AttributeUsage(AttributeTargets.Method)]
public class JobAttribute : Attribute
{
	public string Name { get; }
	public string Description { get; }
	public JobAttribute(string _name, string _description) { Name = _name; Description = _description; }
}
