// Stand-in for the game's server: answers the two calls the game makes (func=loginByDevNo and
// func=exchangeGood_NS) with JSON {rc, msg, data}, on 127.0.0.1 at the port given by --port or
// GAMESERVER_PORT (8080). The redeemable codes, each good once, are the lines "CODE good_id" of
// codes.txt beside it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

public class GameServer
{
	private readonly Dictionary<string, string> codes = new Dictionary<string, string>();
	private readonly Dictionary<string, int> ids = new Dictionary<string, int>();

	public static void Main(string[] args)
	{
		string port = Environment.GetEnvironmentVariable("GAMESERVER_PORT") ?? "8080";
		int at = Array.IndexOf(args, "--port");
		if (at >= 0) port = args[at + 1];
		Start(int.Parse(port), Path.Combine(AppContext.BaseDirectory, "codes.txt")).WaitForShutdown();
	}

	public static WebApplication Start(int port, string codesFile)
	{
		GameServer server = new GameServer();
		foreach (string line in File.ReadAllLines(codesFile))
		{
			string[] part = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (part.Length == 2) server.codes[part[0]] = part[1];
		}
		WebApplicationBuilder builder = WebApplication.CreateBuilder();
		builder.Logging.ClearProviders();
		builder.WebHost.UseUrls("http://127.0.0.1:" + port);
		WebApplication app = builder.Build();
		app.Run(server.Answer);
		app.StartAsync().Wait();
		Console.WriteLine("game server stand-in on 127.0.0.1:" + port);
		return app;
	}

	private async Task Answer(HttpContext context)
	{
		JsonObject request;
		try
		{
			request = JsonNode.Parse(await new StreamReader(context.Request.Body).ReadToEndAsync()) as JsonObject;
		}
		catch (JsonException)
		{
			request = null;
		}
		JsonObject answer;
		lock (this)
		{
			string func = context.Request.Query["func"];
			answer = request == null ? Refuse(1, "bad request")
				: func == "loginByDevNo" ? Login(request)
				: func == "exchangeGood_NS" ? Exchange(request)
				: Refuse(1, "unknown func");
		}
		context.Response.ContentType = "application/json";
		await context.Response.WriteAsync(answer.ToJsonString());
	}

	private JsonObject Login(JsonObject request)
	{
		string devn = (string)request["devn"];
		if (string.IsNullOrEmpty(devn)) return Refuse(1, "no device number");
		bool known = ids.ContainsKey(devn);
		if (!known) ids[devn] = ids.Count + 1;
		string name = (string)request["name"];
		return new JsonObject
		{
			["rc"] = 0,
			["msg"] = "ok",
			["data"] = new JsonObject
			{
				["sesn"] = Guid.NewGuid().ToString("N"),
				["id"] = ids[devn].ToString(),
				["name"] = string.IsNullOrEmpty(name) ? "player" + ids[devn] : name,
				["himg"] = (string)request["himg"] ?? "0",
				["data"] = known
			}
		};
	}

	private JsonObject Exchange(JsonObject request)
	{
		string code = (string)request["code"];
		string good;
		if (code == null || !codes.Remove(code, out good)) return Refuse(2, "invalid code");
		return new JsonObject { ["rc"] = 0, ["msg"] = "ok", ["data"] = new JsonObject { ["good_id"] = good } };
	}

	private static JsonObject Refuse(int rc, string msg)
	{
		return new JsonObject { ["rc"] = rc, ["msg"] = msg, ["data"] = null };
	}
}
