// Stand-in for the servers the two apps call, in one program: the Envision API behind the 010/011 clients
// (EnvisionApi.cs), the industrial platform API behind 033 ClientService / 031 EdataServices (EdataApi.cs)
// and the B2C sign-in service behind the apps' MSAL code (SignIn.cs), all on an in-memory store (Store.cs)
// filled from a seed JSON file.
//   dotnet run --project stubs/PlatformServer -- --urls http://127.0.0.1:5080 --seed FILE[,FILE...]
//       [--signin-urls https://127.0.0.1:5081] [--data DIR]
// The https sign-in endpoint uses a self-signed certificate kept in DIR (default: TEMP/platformserver);
// its public part DIR/platformserver.pem is what a client process trusts through SSL_CERT_FILE.

namespace PlatformServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            string urls = builder.Configuration["urls"] ?? "http://127.0.0.1:5080";
            string signinUrls = builder.Configuration["signin-urls"] ?? "https://127.0.0.1:5081";
            // dotnet run starts the program in the project folder: relative paths are taken from the
            // starting shell's folder (PWD) when they exist there.
            string seed = builder.Configuration["seed"] == null ? null
                : string.Join(",", builder.Configuration["seed"].Split(',', StringSplitOptions.RemoveEmptyEntries).Select(FromStartFolder));
            string dataDir = FromStartFolder(builder.Configuration["data"]) ?? Path.Combine(Path.GetTempPath(), "platformserver");
            foreach (var file in (seed ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Where(f => !File.Exists(f)))
            {
                Console.Error.WriteLine("Seed file not found: " + file);
                Environment.Exit(2);
            }

            var certificate = SignIn.LoadOrCreateCertificate(dataDir);
            builder.WebHost.UseUrls((urls + ";" + signinUrls).Split(';', StringSplitOptions.RemoveEmptyEntries));
            builder.WebHost.ConfigureKestrel(k => k.ConfigureHttpsDefaults(h => h.ServerCertificate = certificate));
            builder.Logging.SetMinimumLevel(LogLevel.Warning);

            var store = Store.Load(seed);
            var signIn = new SignIn(store, certificate);
            var app = builder.Build();
            signIn.Map(app);
            new EdataApi(store, signIn).Map(app);
            new EnvisionApi(store, signIn).Map(app);
            app.Lifetime.ApplicationStarted.Register(() =>
                Console.WriteLine("PlatformServer listening on " + urls + ";" + signinUrls + " (seed " + (seed ?? "none") + ", certificate " + Path.Combine(dataDir, "platformserver.pem") + ")"));
            app.Run();
        }

        static string FromStartFolder(string path)
        {
            string start = Environment.GetEnvironmentVariable("PWD");
            if (path == null || Path.IsPathRooted(path) || string.IsNullOrEmpty(start))
                return path;
            string fromStart = Path.Combine(start, path);
            return File.Exists(fromStart) || Directory.Exists(fromStart) || !File.Exists(path) ? Path.GetFullPath(fromStart) : path;
        }
    }
}
