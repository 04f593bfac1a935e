// 代替画廊网站登录服务的替身：只在 127.0.0.1 上、--urls 所给的端口监听，
// POST 表单中的用户名和密码与启动时 --accounts 给出的某个帐户（如 alice:secret,bob:pw）相符时回答 success，否则回答 fail。
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;

WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
int port = new Uri(builder.Configuration["urls"] ?? "http://127.0.0.1:5000").Port;
builder.WebHost.UseUrls("http://127.0.0.1:" + port);
string[] accounts = (builder.Configuration["accounts"] ?? "").Split(',');

WebApplication app = builder.Build();
app.MapPost("/social-galleries/index.php/login2/", ([FromForm] string username, [FromForm] string password) =>
    accounts.Contains(username + ":" + password) ? "success" : "fail").DisableAntiforgery();
app.Run();
