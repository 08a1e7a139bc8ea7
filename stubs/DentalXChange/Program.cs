// Stand-in for the DentalXChange SOAP service, which can't be reached here: it answers lookupEligibility
// in SOAP 1.1 at POST /dws/DwsService, checks the credentials against its own settings and computes the
// reply from the request's 270. It is not the real service.
using System.Net;
using System.Xml.Linq;
using LANLADOR.Serialization.EDI.Parsers;

var app = WebApplication.CreateBuilder(args).Build();
var credentials = app.Configuration.GetSection("Credentials");

app.MapPost("/dws/DwsService", async (HttpRequest httpRequest) =>
{
    var envelope = await XDocument.LoadAsync(httpRequest.Body, LoadOptions.None, httpRequest.HttpContext.RequestAborted);
    string Read(string parent, string name) =>
        envelope.Descendants().FirstOrDefault(x => x.Name.LocalName == parent)?.Elements().FirstOrDefault(x => x.Name.LocalName == name)?.Value ?? "";

    var (code, description, content) = (0, "Success", "");
    if (new[] { "Client", "Username", "ServiceID", "Password" }.Any(x => Read("credentials", x) != credentials[x]))
    {
        (code, description) = (100, "Authentication failed: the client, user name, service id or password is not valid.");
    }
    else
    {
        var inquiry = EDISerializer.Default.Deserialize<EDIDocument>(Read("request", "Content").Replace("\r", "").Replace("\n", ""));
        if (Element(Find(inquiry, "ST"), 0) != "270")
            (code, description) = (200, "The content is not a 270 eligibility inquiry.");
        else
            content = Read("request", "outputFormat") switch
            {
                "EDI" => Benefit271(inquiry),
                "XML" => BenefitXml(inquiry),
                "HTML" => BenefitHtml(inquiry),
                _ => $"<EdiResponse>{WebUtility.HtmlEncode(Benefit271(inquiry))}</EdiResponse><HtmlResponse>{WebUtility.HtmlEncode(BenefitHtml(inquiry))}</HtmlResponse>",
            };
    }

    XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
    var reply = new XElement(soap + "Envelope", new XElement(soap + "Body",
        new XElement(XNamespace.Get("dxci.dws") + "lookupEligibilityResponse",
            new XElement("return",
                new XElement("Status", new XElement("code", code), new XElement("description", description)),
                new XElement("Content", content)))));

    return Results.Text(reply.ToString(SaveOptions.DisableFormatting), "text/xml; charset=utf-8");
});

app.Run();

static EDISegment Find(EDIDocument document, string id, string qualifier = null) =>
    document.Segments.FirstOrDefault(x => x.Id == id && (qualifier == null || Element(x, 0) == qualifier));

static string Element(EDISegment segment, int index) =>
    segment != null && segment.Elements.Count > index ? segment.Elements[index].Nodes[0].Value : "";

static EDISegment Segment(string id, params string[] values) =>
    new() { Id = id, Elements = values.Select(x => new EDIElement { Nodes = [new EDINode { Value = x }] }).ToList() };

// A 271 with the inquiry's envelope, payer, provider and subscriber, and one active-coverage EB.
static string Benefit271(EDIDocument inquiry)
{
    string[] kept = ["ISA", "GS", "ST", "BHT", "HL", "NM1", "DMG"];
    var segments = inquiry.Segments.Where(x => kept.Contains(x.Id)).ToList();
    Find(inquiry, "GS").Elements[0].Nodes[0].Value = "HB";
    Find(inquiry, "ST").Elements[0].Nodes[0].Value = "271";
    Find(inquiry, "BHT").Elements[1].Nodes[0].Value = "11";
    segments.Add(Segment("EB", "1", "", Element(Find(inquiry, "EQ"), 0)));

    var count = segments.Count - segments.FindIndex(x => x.Id == "ST") + 1;
    segments.Add(Segment("SE", count.ToString(), Element(Find(inquiry, "ST"), 1)));
    segments.AddRange(inquiry.Segments.Where(x => x.Id is "GE" or "IEA"));

    return (string)EDISerializer.Default.Serialize(new EDIDocument { Segments = segments, Stringfied = inquiry.Stringfied });
}

static string BenefitHtml(EDIDocument inquiry)
{
    var subscriber = Find(inquiry, "NM1", "IL");
    return new XElement("html", new XElement("body",
        new XElement("h1", "Eligibility"),
        new XElement("p", $"Subscriber: {Element(subscriber, 2)} {Element(subscriber, 3)}"),
        new XElement("p", $"Birth date: {Element(Find(inquiry, "DMG"), 1)}"),
        new XElement("p", $"Payer: {Element(Find(inquiry, "NM1", "PR"), 2)}"),
        new XElement("p", "Coverage: active"))).ToString(SaveOptions.DisableFormatting);
}

static string BenefitXml(EDIDocument inquiry)
{
    var payer = Find(inquiry, "NM1", "PR");
    var provider = Find(inquiry, "NM1", "1P");
    var subscriber = Find(inquiry, "NM1", "IL");
    var demographics = Find(inquiry, "DMG");

    return new XElement("EligBenefitResponse",
        new XElement("isEligible", 1),
        new XElement("Response", new XElement("ErrorCode", 0), new XElement("ErrorMsg", "")),
        new XElement("Payer", new XElement("Name", Element(payer, 2)), new XElement("Code", Element(payer, 8)), new XElement("Contact", 0)),
        new XElement("Provider",
            new XElement("Name", new XElement("Last", Element(provider, 2)), new XElement("First", Element(provider, 3))),
            new XElement("Code", Element(provider, 8))),
        new XElement("Subscriber",
            new XElement("Name", new XElement("Last", Element(subscriber, 2)), new XElement("First", Element(subscriber, 3))),
            new XElement("Gender", Element(demographics, 2)),
            new XElement("DOB", Element(demographics, 1)),
            new XElement("Plan", new XElement("GroupNum", Element(Find(inquiry, "REF", "6P"), 1)), new XElement("SubscriberID", Element(subscriber, 8)))))
        .ToString(SaveOptions.DisableFormatting);
}
