using System;
using System.Linq;
using System.Reflection;
using BraveNor.LIMS.DAL.BusinessLogic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

/// <summary>
/// Does what the WCF host did for one call: dotnet run --project Host -- Service Operation [JSON argument ...]
/// finds the public class Service in the services library, the public method Operation whose
/// parameters fit the arguments, calls it and prints the result as indented JSON.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        try
        {
            if (args.Length < 2)
                throw new ArgumentException("usage: Host <Service> <Operation> [JSON argument ...]");
            Database.EnsureCreated();
            Type service = typeof(Database).Assembly.GetTypes().FirstOrDefault(t => t.IsPublic && t.IsClass && t.Name == args[0])
                ?? throw new ArgumentException("unknown service " + args[0]);
            string[] given = args.Skip(2).ToArray();
            var candidates = service.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                .Where(m => m.Name == args[1] && !m.IsSpecialName).ToList();
            if (candidates.Count == 0)
                throw new ArgumentException("unknown operation " + args[0] + "." + args[1]);
            // The forms whose parameter types take the JSON given come first, then the shorter ones.
            foreach (MethodInfo method in candidates.OrderBy(m => given.Zip(m.GetParameters(), Misfit).Sum()).ThenBy(m => m.GetParameters().Length))
            {
                ParameterInfo[] parameters = method.GetParameters();
                if (given.Length > parameters.Length || parameters.Skip(given.Length).Any(p => !p.IsOptional)) continue;
                object[] values;
                try
                {
                    values = parameters.Select((p, i) => i < given.Length ? Convert(given[i], p.ParameterType) : p.DefaultValue).ToArray();
                }
                catch (JsonException) { continue; }
                object target = method.IsStatic ? null : Activator.CreateInstance(service);
                object result;
                try { result = method.Invoke(target, values); }
                catch (TargetInvocationException e) { throw e.InnerException; }
                if (method.ReturnType != typeof(void))
                    Console.WriteLine(JsonConvert.SerializeObject(result, Formatting.Indented));
                return 0;
            }
            throw new ArgumentException("no form of " + args[0] + "." + args[1] + " takes these arguments");
        }
        catch (Exception e)
        {
            Console.Error.WriteLine(e.Message);
            return 1;
        }
    }

    /// <summary>How badly a JSON argument fits a parameter (0 for plain text).</summary>
    private static int Misfit(string argument, ParameterInfo parameter)
    {
        try { return Misfit(JToken.Parse(argument), parameter.ParameterType); }
        catch (JsonException) { return 0; }
    }

    /// <summary>
    /// Each member that the JSON names and the type lacks, and each object or array given for a type of
    /// another kind, counts one.
    /// </summary>
    private static int Misfit(JToken token, Type type)
    {
        JsonContract contract = JsonSerializer.CreateDefault().ContractResolver.ResolveContract(type.IsByRef ? type.GetElementType() : type);
        if (token is JObject json && contract is JsonObjectContract members)
            return json.Properties().Sum(p => members.Properties.GetClosestMatchProperty(p.Name) is JsonProperty member ? Misfit(p.Value, member.PropertyType) : 1);
        if (token is JArray array && contract is JsonArrayContract list)
            return array.Sum(item => Misfit(item, list.CollectionItemType ?? typeof(object)));
        return token is JContainer && (contract is JsonPrimitiveContract || contract is JsonObjectContract || contract is JsonArrayContract) ? 1 : 0;
    }

    /// <summary>A JSON argument; a string parameter also takes plain text.</summary>
    private static object Convert(string argument, Type type)
    {
        if (type == typeof(string) && !argument.TrimStart().StartsWith("\"") && argument.Trim() != "null")
            return argument;
        return JToken.Parse(argument).ToObject(type.IsByRef ? type.GetElementType() : type);
    }
}
