// Stand-in for the game's reward server, which is not rebuilt: an HttpListener on 127.0.0.1 that
// answers every path HttpBase and its subclasses name, from in-memory state built by the requests
// (users and tokens by login code, balances, sign-in days, tasks done, withdrawals, exchanges),
// serves the ad switch file and checks the tracking report's token.
// Replies: {"code":200,"data":{...}}; a refusal has another code, a "content" text and data {}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

public class RewardServer
{
    const int PAGE_SIZE = 10;
    const string SALT = "YOUR_CPA_TOKEN_SALT";
    static readonly Dictionary<string, string> taskDescs = new Dictionary<string, string>
    {
        { "6000", "每日签到" }, { "6001", "新用户" }, { "6010", "闯关" }
    };
    static readonly int[] withdrawAmounts = { 30, 1000, 5000 };

    readonly HttpListener listener = new HttpListener();
    readonly string dataFolder = AppContext.BaseDirectory;
    readonly Dictionary<string, User> usersByCode = new Dictionary<string, User>();
    readonly Dictionary<string, Func<User, JsonObject, JsonNode>> routes;

    class User
    {
        public JsonObject info = new JsonObject();
        public int cash;
        public int point;
        public int serialDay;
        public DateTime lastSign = DateTime.MinValue;
        public HashSet<string> tasksDone = new HashSet<string>();
        public List<JsonObject> withdrawals = new List<JsonObject>();
        public List<JsonObject> exchanges = new List<JsonObject>();
        public string Id { get { return (string)info["userId"]; } }
        public bool SignedToday { get { return lastSign == DateTime.Today; } }
    }

    class Refusal : Exception
    {
        public int code;
        public Refusal(int code, string text) : base(text) { this.code = code; }
    }

    public RewardServer(int port)
    {
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        routes = new Dictionary<string, Func<User, JsonObject, JsonNode>>
        {
            { "/v1/user/update_user/", UpdateUser },
            { "/v1/user/query_user_task/", (u, q) => new JsonObject { ["userId"] = u.Id, ["taskCode"] = Str(q, "taskCode"), ["isDone"] = u.tasksDone.Contains(Str(q, "taskCode")), ["desc"] = Desc(Str(q, "taskCode")), ["createTime"] = Now() } },
            { "/v1/balance/query_balance/", QueryBalance },
            { "/v3/balance/query_balance/", QueryBalance },
            { "/v1/balance/add_balance_trans/", AddBalance },
            { "/v2/balance/add_balance_trans/", AddBalance },
            { "/v1/balance/query_award/", QueryAward },
            { "/v1/sign/query_sign/", (u, q) => new JsonObject { ["isSignDay"] = u.SignedToday, ["serialDay"] = u.serialDay } },
            { "/v1/sign/update_sign/", Sign },
            { "/v1/balance/query_withdraw_data/", (u, q) => new JsonObject { ["isNewUser"] = u.withdrawals.Count == 0, ["isSignDay"] = u.SignedToday, ["serialDay"] = u.serialDay, ["cashBalance"] = u.cash, ["quickWithdrawData"] = WithdrawOptions(0, 1), ["normalWithdrawData"] = WithdrawOptions(1, 2) } },
            { "/v2/balance/query_withdraw_data/", (u, q) => new JsonObject { ["cashBalance"] = u.cash, ["pointBalance"] = u.point, ["desc"] = "关注公众号后提现", ["withdrawData"] = WithdrawOptions(0, 3) } },
            { "/v1/balance/add_cash_trans_v2/", AddCashTrans },
            { "/v3/balance/add_cash_trans/", AddCashTrans },
            { "/v1/balance/query_withdraw_trans/", (u, q) => Page(u.withdrawals, Int(q, "startIndex")) },
            { "/v1/good/query_good/", (u, q) => Page(Goods(), Int(q, "startIndex")) },
            { "/v1/trans/add_good_trans/", TransGood },
            { "/trans/query_good_trans/", (u, q) => new JsonArray(u.exchanges.Select(e => e.DeepClone()).ToArray()) },
        };
    }

    public void Start()
    {
        listener.Start();
        Task.Run(Loop);
    }

    async Task Loop()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await listener.GetContextAsync();
            }
            catch (Exception)
            {
                return;
            }
            try
            {
                Handle(context);
            }
            catch (Exception e)
            {
                Console.WriteLine("RewardServer: " + e.Message);
            }
        }
    }

    void Handle(HttpListenerContext context)
    {
        string path = context.Request.Url.AbsolutePath;
        string reply;
        int status = 200;
        if (path == "/config/adw_switch.json")
        {
            reply = File.ReadAllText(Path.Combine(dataFolder, "adw_switch.json"));
        }
        else
        {
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            lock (usersByCode)
            {
                reply = Answer(path, body, ref status);
            }
        }
        byte[] bytes = Encoding.UTF8.GetBytes(reply);
        context.Response.StatusCode = status;
        context.Response.ContentType = "application/json; charset=utf-8";
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        context.Response.Close();
    }

    string Answer(string path, string body, ref int status)
    {
        JsonObject request;
        try
        {
            request = JsonNode.Parse(body).AsObject();
        }
        catch (Exception)
        {
            status = 400;
            return "{\"code\":400,\"content\":\"bad request\",\"data\":{}}";
        }
        if (path == "/task/reportCpa")
        {
            return ReportCpa(request).ToJsonString();
        }
        try
        {
            JsonNode data;
            if (path == "/v1/user/login/")
            {
                data = Login(Str(request, "code"));
            }
            else if (routes.ContainsKey(path))
            {
                data = routes[path](Authorise(request), request);
            }
            else
            {
                status = 404;
                throw new Refusal(404, "no such path");
            }
            return new JsonObject { ["code"] = 200, ["data"] = data }.ToJsonString();
        }
        catch (Refusal refusal)
        {
            return new JsonObject { ["code"] = refusal.code, ["content"] = refusal.Message, ["data"] = new JsonObject() }.ToJsonString();
        }
    }

    User Authorise(JsonObject request)
    {
        foreach (User user in usersByCode.Values)
        {
            if (user.Id == Str(request, "userId") && (string)user.info["token"] == Str(request, "token"))
            {
                return user;
            }
        }
        throw new Refusal(401, "token无效,请重新登录");
    }

    JsonNode Login(string code)
    {
        if (string.IsNullOrEmpty(code))
        {
            throw new Refusal(400, "缺少code");
        }
        User user;
        if (!usersByCode.TryGetValue(code, out user))
        {
            user = new User();
            user.info["userId"] = (10000 + usersByCode.Count + 1).ToString();
            user.info["token"] = Guid.NewGuid().ToString("N");
            user.info["nickName"] = "玩家" + user.Id;
            user.info["status"] = "NORMAL";
            user.info["createTime"] = Now();
            usersByCode[code] = user;
        }
        return UserInfo(user);
    }

    JsonNode UserInfo(User user)
    {
        JsonObject info = (JsonObject)user.info.DeepClone();
        info["cashBalance"] = user.cash;
        info["pointBalance"] = user.point;
        info["signSerialDay"] = user.serialDay;
        info["updateTime"] = Now();
        return info;
    }

    JsonNode UpdateUser(User user, JsonObject request)
    {
        int sex;
        int.TryParse(Str(request, "sex"), out sex);
        user.info["sex"] = sex;
        foreach (string key in new[] { "province", "city", "county", "alipayId", "phoneNum" })
        {
            user.info[key] = Str(request, key);
        }
        return UserInfo(user);
    }

    JsonNode QueryBalance(User user, JsonObject request)
    {
        return new JsonObject { ["cashBalance"] = user.cash, ["pointBalance"] = user.point };
    }

    JsonNode AddBalance(User user, JsonObject request)
    {
        string taskCode = Str(request, "taskCode");
        user.point += Int(request, "pointSum");
        user.cash += Int(request, "cashAmount");
        user.tasksDone.Add(taskCode);
        return new JsonObject { ["userId"] = user.Id, ["taskCode"] = taskCode, ["taskDesc"] = Desc(taskCode), ["cashBalance"] = user.cash, ["pointBalance"] = user.point };
    }

    /// <summary>
    /// Sign-in earns 100 points, a new user 100 cash (1.00), a level 10 cash a level.
    /// </summary>
    JsonNode QueryAward(User user, JsonObject request)
    {
        string taskCode = Str(request, "taskCode");
        int cash = taskCode == "6001" ? 100 : taskCode == "6010" ? 10 * Int(request, "level") : 0;
        int point = taskCode == "6000" ? 100 : 0;
        return new JsonObject { ["userId"] = user.Id, ["taskCode"] = taskCode, ["taskDesc"] = Desc(taskCode), ["cashAmount"] = cash, ["pointSum"] = point };
    }

    JsonNode Sign(User user, JsonObject request)
    {
        if (user.SignedToday)
        {
            throw new Refusal(300, "今天已签到");
        }
        user.serialDay = user.lastSign == DateTime.Today.AddDays(-1) ? user.serialDay + 1 : 1;
        user.lastSign = DateTime.Today;
        user.tasksDone.Add("6000");
        return new JsonObject { ["isSignDay"] = true, ["serialDay"] = user.serialDay };
    }

    JsonNode AddCashTrans(User user, JsonObject request)
    {
        int cash = Int(request, "cash");
        if (cash <= 0 || cash > user.cash)
        {
            throw new Refusal(300, "余额不足");
        }
        user.cash -= cash;
        string taskCode = Str(request, "taskCode");
        JsonObject record = new JsonObject
        {
            ["id"] = (user.withdrawals.Count + 1).ToString(), ["userId"] = user.Id, ["sum"] = cash, ["source"] = "01",
            ["taskCode"] = taskCode, ["taskDesc"] = Desc(taskCode), ["balanceNow"] = user.cash, ["withdrawType"] = "BALANCE",
            ["transSerialNum"] = Guid.NewGuid().ToString("N"), ["createTime"] = Now(), ["updateTime"] = Now()
        };
        user.withdrawals.Add(record);
        return record.DeepClone();
    }

    JsonNode TransGood(User user, JsonObject request)
    {
        JsonObject good = Goods().FirstOrDefault(g => (string)g["id"] == Str(request, "goodId"));
        int count = Int(request, "count");
        if (good == null || count <= 0)
        {
            throw new Refusal(400, "商品不存在");
        }
        int amount = (int)good["price"] * count + (int)good["freight"];
        if (amount > user.point)
        {
            throw new Refusal(300, "积分不足");
        }
        user.point -= amount;
        JsonObject exchange = new JsonObject
        {
            ["id"] = (user.exchanges.Count + 1).ToString(), ["userId"] = user.Id, ["goodId"] = (string)good["id"],
            ["goodName"] = (string)good["name"], ["goodPicture"] = (string)good["poster"], ["goodDetail"] = (string)good["detail"],
            ["orderId"] = Guid.NewGuid().ToString("N"), ["name"] = Str(request, "name"), ["phoneNum"] = Str(request, "phoneNum"),
            ["count"] = count, ["amount"] = amount, ["address"] = Str(request, "address"), ["epressCompany"] = "", ["expressNum"] = "",
            ["shipStatus"] = "WAIT", ["freight"] = (int)good["freight"], ["createTime"] = Now(), ["updateTime"] = Now()
        };
        user.exchanges.Add(exchange);
        return exchange.DeepClone();
    }

    /// <summary>
    /// The token must be upper MD5(device id + type + salt), the device id being the IMEI, else the Android id.
    /// </summary>
    JsonObject ReportCpa(JsonObject request)
    {
        JsonObject device = request["device_info"] as JsonObject;
        string deviceId = device == null ? "" : Str(device, "imei");
        if (string.IsNullOrEmpty(deviceId) && device != null)
        {
            deviceId = Str(device, "androidId");
        }
        string expected = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(deviceId + Str(request, "type") + SALT)));
        bool valid = expected == Str(request, "token");
        return new JsonObject { ["code"] = valid ? 0 : 1, ["msg"] = valid ? "ok" : "token error" };
    }

    JsonArray WithdrawOptions(int from, int to)
    {
        JsonArray options = new JsonArray();
        for (int i = from; i < to; i++)
        {
            options.Add(new JsonObject { ["cashAmount"] = withdrawAmounts[i], ["days"] = i == 0 ? 0 : 3 * i + 1, ["taskCode"] = (7001 + i).ToString() });
        }
        return options;
    }

    List<JsonObject> Goods()
    {
        return JsonNode.Parse(File.ReadAllText(Path.Combine(dataFolder, "goods.json"))).AsArray().Select(g => g.AsObject()).ToList();
    }

    static JsonObject Page(List<JsonObject> records, int startIndex)
    {
        startIndex = Math.Max(0, startIndex);
        return new JsonObject
        {
            ["pageIndex"] = startIndex / PAGE_SIZE, ["pageSum"] = (records.Count + PAGE_SIZE - 1) / PAGE_SIZE, ["pageSize"] = PAGE_SIZE,
            ["recordSum"] = records.Count, ["recordList"] = new JsonArray(records.Skip(startIndex).Take(PAGE_SIZE).Select(r => r.DeepClone()).ToArray())
        };
    }

    static string Str(JsonObject request, string key)
    {
        JsonNode value = request[key];
        return value == null ? "" : value.ToString();
    }

    static int Int(JsonObject request, string key)
    {
        int value;
        return int.TryParse(Str(request, key), out value) ? value : 0;
    }

    static string Desc(string taskCode)
    {
        return taskDescs.ContainsKey(taskCode) ? taskDescs[taskCode] : "";
    }

    static string Now()
    {
        return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
    }
}
