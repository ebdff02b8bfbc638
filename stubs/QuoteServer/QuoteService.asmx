<%@ WebService Language="C#" Class="QuoteService" %>
// Stand-in for the real quote web service that ConsumeWebService calls (SOAP 1.1, namespace
// http://tempuri.org/): it keeps its quotes in memory, seeded with a few, while the host runs.
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Services;

public class Quote
{
    public string strQuote;
    public string strOriginatorLastName;
    public string strOriginatorFirstName;

    public Quote() {}

    public Quote(string quote, string lastName, string firstName)
    {
        strQuote = quote;
        strOriginatorLastName = lastName;
        strOriginatorFirstName = firstName;
    }
}

[WebService(Namespace = "http://tempuri.org/")]
public class QuoteService : WebService
{
    static readonly List<Quote> _quotes = new List<Quote> {
        new Quote("Ich denke, also bin ich.", "Descartes", "René"),
        new Quote("Wissen ist Macht.", "Bacon", "Francis"),
        new Quote("Die Grenzen meiner Sprache bedeuten die Grenzen meiner Welt.", "Wittgenstein", "Ludwig"),
        new Quote("Der Mensch ist, was er isst.", "Feuerbach", "Ludwig")
    };
    static readonly Random _random = new Random();

    [WebMethod]
    public Quote GetAQuote()
    {
        lock (_quotes)
            return _quotes[_random.Next(_quotes.Count)];
    }

    [WebMethod]
    public void AddQuote(Quote quote)
    {
        lock (_quotes)
            _quotes.Add(quote);
    }

    // One row per quote, columns in the order the client prints them: quote, last name, first name.
    [WebMethod]
    public DataSet GetAllQuotes()
    {
        DataTable table = new DataTable("Quotes");
        table.Columns.Add("Quote");
        table.Columns.Add("LastName");
        table.Columns.Add("FirstName");
        lock (_quotes)
            foreach (Quote quote in _quotes)
                table.Rows.Add(quote.strQuote, quote.strOriginatorLastName, quote.strOriginatorFirstName);
        DataSet quotes = new DataSet("Quotes");
        quotes.Tables.Add(table);
        return quotes;
    }
}
