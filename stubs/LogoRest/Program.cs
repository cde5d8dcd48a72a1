// Stand-in for Logo's REST service (the Logo ERP's /api/v1), which can't be had here: a small
// ASP.NET app over SQLite, seeded from seed.sql at every start. It serves what the connector
// calls: the token, Arps/{ref} (GET), arps (PUT), queries/unsafe and the data-export report.
// Start: dotnet run --project stubs/LogoRest -- --urls http://127.0.0.1:PORT
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

// Tokens issued here stay valid for the whole life of the process, though the answer reports
// expires_in of 3600 seconds; a standard OAuth2 password-grant server stops accepting a token once
// that lifetime has passed.
var builder = WebApplication.CreateSlimBuilder(args);
var app = builder.Build();
var user = app.Configuration["Logo:User"];
var password = app.Configuration["Logo:Password"];
var tokens = new ConcurrentDictionary<string, string>();

var db = new SqliteConnection($"Data Source=logo-{Guid.NewGuid():N};Mode=Memory;Cache=Shared");
db.Open();
Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.sql")));

const string ArpColumns = "LOGICALREF INTERNAL_REFERENCE, ACTIVE, CARDTYPE ACCOUNT_TYPE, CODE, DEFINITION_ TITLE, ADDR1 ADDRESS1, ADDR2 ADDRESS2, TOWN, CITY, COUNTRY, POSTCODE POSTAL_CODE, TAXNR TAX_ID, TAXOFFICE TAX_OFFICE, EMAILADDR E_MAIL, WEBADDR WEB_URL, ACCEPTEINV ACCEPT_EINV, PROFILEID PROFILE_ID, EINVOICEID";

app.MapPost("/api/v1/token", (HttpRequest request) =>
{
    var form = request.Form;
    if (form["grant_type"] != "password" || form["username"] != user || form["password"] != password)
        return Results.BadRequest(new { error = "invalid_grant", error_description = "Kullanıcı adı veya şifre hatalı." });
    var firm = form["firmno"].ToString();
    if (!Regex.IsMatch(firm, "^[0-9]{3}$"))
        return Results.BadRequest(new { error = "invalid_request", error_description = "Firma numarası hatalı." });
    var token = Guid.NewGuid().ToString("N");
    tokens[token] = firm;
    return Results.Ok(new { access_token = token, token_type = "bearer", expires_in = 3600 });
});

// Every other call needs a token from the call above.
app.Use(async (context, next) =>
{
    var header = context.Request.Headers.Authorization.ToString();
    if (!context.Request.Path.StartsWithSegments("/api/v1/token")
        && !(header.StartsWith("Bearer ") && tokens.ContainsKey(header[7..])))
    {
        context.Response.StatusCode = 401;
        return;
    }
    await next();
});

app.MapGet("/api/v1/Arps/{reference:long}", (long reference, HttpRequest request) =>
{
    var rows = Query($"select {ArpColumns} from LG_{Firm(request)}_CLCARD where LOGICALREF = @ref", ("@ref", reference));
    return rows.Count == 0 ? Results.NotFound(new { message = "Cari kart bulunamadı." }) : Results.Ok(rows[0]);
});

app.MapPut("/api/v1/arps", (JsonElement body, HttpRequest request) =>
{
    var reference = body.GetProperty("INTERNAL_REFERENCE").GetInt64();
    var table = $"LG_{Firm(request)}_CLCARD";
    var changed = Execute($"update {table} set ACCEPTEINV = @accept, PROFILEID = @profile, EINVOICEID = @alias where LOGICALREF = @ref",
        ("@accept", body.GetProperty("ACCEPT_EINV").GetInt32()), ("@profile", body.GetProperty("PROFILE_ID").GetInt32()),
        ("@alias", body.GetProperty("EINVOICEID").GetString()), ("@ref", reference));
    return changed == 0
        ? Results.NotFound(new { message = "Cari kart bulunamadı." })
        : Results.Ok(Query($"select {ArpColumns} from {table} where LOGICALREF = @ref", ("@ref", reference))[0]);
});

// Runs the SQL it is sent, with only the T-SQL that SQLite lacks turned into its form.
app.MapPost("/api/v1/queries/unsafe", (JsonElement body) =>
{
    try
    {
        // Only the WITH (NOLOCK) hint and a leading SELECT TOP n are rewritten. Any other T-SQL
        // that SQLite lacks is passed through unchanged and fails here with a 400 answer, where
        // SQL Server would run it.
        var sql = Regex.Replace(body.GetString() ?? "", @"\s*with\s*\(\s*nolock\s*\)", "", RegexOptions.IgnoreCase);
        var top = Regex.Match(sql, @"^\s*select\s+top\s+(\d+)\s+", RegexOptions.IgnoreCase);
        if (top.Success)
            sql = "select " + sql[top.Length..] + " limit " + top.Groups[1].Value;
        return Results.Ok(new { items = Query(sql) });
    }
    catch (Exception ex) when (ex is SqliteException or InvalidOperationException)
    {
        return Results.BadRequest(new { message = ex.Message });
    }
});

// The data-export call; it serves the INVOICE_ADDRESS report: customers for a sale, suppliers for
// a purchase, found by reference or by code.
app.MapPost("/api/v1/dataExport", (JsonElement body) =>
{
    var firm = body.GetProperty("Firm").GetString() ?? "";
    if (body.GetProperty("Report").GetString() != "INVOICE_ADDRESS" || !Regex.IsMatch(firm, "^LG_[0-9]{3}_$"))
        return Results.BadRequest(new { message = "Rapor veya firma tanımsız." });
    long.TryParse(body.GetProperty("Reference").GetString(), out var reference);
    var rows = Query($"select LOGICALREF, LOGICALREF CLIENTREF, DEFINITION_ TITLE, CODE, TAXOFFICE, TAXNR, ADDR1 ADDRESS1, ADDR2 ADDRESS2, COUNTRY, CITY, TOWN DISTRICT, CCURRENCY CURRTRANS from {firm}CLCARD " +
                     "where CARDTYPE in (@type, 3) and (LOGICALREF = @ref or (@code <> '' and CODE = @code)) order by LOGICALREF",
        ("@type", body.GetProperty("TransactionType").GetInt32()), ("@ref", reference), ("@code", body.GetProperty("Code").GetString() ?? ""));
    return Results.Ok(new { items = rows });
});

app.Run();

string Firm(HttpRequest request) => tokens[request.Headers.Authorization.ToString()[7..]];

int Execute(string sql, params (string Name, object? Value)[] parameters)
{
    lock (db)
    {
        using var command = Command(sql, parameters);
        return command.ExecuteNonQuery();
    }
}

List<Dictionary<string, object?>> Query(string sql, params (string Name, object? Value)[] parameters)
{
    lock (db)
    {
        using var command = Command(sql, parameters);
        using var reader = command.ExecuteReader();
        var rows = new List<Dictionary<string, object?>>();
        while (reader.Read())
        {
            var row = new Dictionary<string, object?>();
            for (var i = 0; i < reader.FieldCount; i++)
                row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
            rows.Add(row);
        }
        return rows;
    }
}

SqliteCommand Command(string sql, (string Name, object? Value)[] parameters)
{
    var command = db.CreateCommand();
    command.CommandText = sql;
    foreach (var (name, value) in parameters)
        command.Parameters.AddWithValue(name, value ?? DBNull.Value);
    return command;
}
