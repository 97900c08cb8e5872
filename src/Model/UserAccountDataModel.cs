/*
 * Plain data classes for an insurance contract account, with every leaf value held as a string, so
 * dates, amounts and percentages are neither parsed nor validated here. UserAccountDataModel
 * gathers one YsloviyaDogovora, one KontaktnieDannie and several lists, and the account view
 * models hand it to each sub-page. DannieContrakta is a separate type, reached through
 * App.DannieContrakta, whose NomerPotochnogoContrakta and NomerTelefona the menu view model uses
 * for the page title, online payment and the email subject.
 */
using System.Collections.Generic;

namespace PrivoMex.Model
{
    public class UserAccountDataModel
    {
        public YsloviyaDogovora YsloviyaDogovora { get; set; }
        public List<Riski> Riski { get; set; }
        public List<Vigodopreobretateli> Vigodopreobretateli { get; set; }
        /// <summary>
        /// PayOnlinePageCommand treats a row with a blank Oplacheno as unpaid, and
        /// ProgramTermsPageViewModel reads the SummaPlatega of the last row.
        /// </summary>
        public List<GrafikPlategey> GrafikPlategey { get; set; }
        public List<Proplati> Proplati { get; set; }
        public KontaktnieDannie KontaktnieDannie { get; set; }
        public List<Izmeneniya> Izmeneniya { get; set; }
    }
    public class DannieContrakta
    {
        public string NomerContrakta { get; set; }
        public string NomerTelefona { get; set; }
        public string NomerPotochnogoContrakta { get; set; }
        public string ParolSessii { get; set; }
    }

    /// <summary>
    /// The Strahovatel and Zastrahovanniy properties here are plain strings, unrelated to the
    /// classes of similar names below.
    /// </summary>
    public class YsloviyaDogovora
    {
        public string Zastrahovanniy { get; set; }
        public string Strahovatel { get; set; }
        public string StrahovoyProdykt { get; set; }
        public string NachaloDeistviya { get; set; }
        public string KonecDeistviya { get; set; }
        public string Srok { get; set; }
        public string Valyuta { get; set; }
        public string Periodichnost { get; set; }
        public string StrahovoyPlateg { get; set; }
        public string StrahovayaPremiya { get; set; }
        public string InvestDohod { get; set; }
    }

    public class Riski
    {
        public string Risk { get; set;}
        public string Symma { get; set;}
        public string Premiya { get; set;}
        public string DataKonca { get; set;}
    }

    public class Vigodopreobretateli
    {
        public string FIO { get; set; }
        public string DR { get; set; }
        public string Procent { get; set; }
        public string Adres { get; set; }
    }

    public class GrafikPlategey
    {
        public string Nomer { get; set; }
        public string DataPlatega { get; set; }
        public string SummaPlatega { get; set; }
        public string Oplacheno { get; set; }
    }

    public class Proplati
    {
        public string SummaPlatega { get; set; }
        public string DataPlatega { get; set; }
    }

    /// <summary>
    /// Has the same ten string fields as Zastrahovaniy, but the two are separate types, so a change
    /// to one is not applied to the other.
    /// </summary>
    public class Strahovatel
    {
        public string FIO { get; set; }
        public string Gragdanstvo { get; set; }
        public string Adres { get; set; }
        public string DR { get; set; }
        public string MestoRaboti { get; set; }
        public string Dolgnost { get; set; }
        public string Passport { get; set; }
        public string INN { get; set; }
        public string Telefon { get; set; }
        public string EMail { get; set; }
    }

    public class Zastrahovaniy
    {
        public string FIO { get; set; }
        public string Gragdanstvo { get; set; }
        public string Adres { get; set; }
        public string DR { get; set; }
        public string MestoRaboti { get; set; }
        public string Dolgnost { get; set; }
        public string Passport { get; set; }
        public string INN { get; set; }
        public string Telefon { get; set; }
        public string EMail { get; set; }
    }

    /// <summary>
    /// Holds the two contact records side by side; either can be null if it is never set.
    /// </summary>
    public class KontaktnieDannie
    {
        public Strahovatel Strahovatel { get; set; }
        public Zastrahovaniy Zastrahovaniy { get; set; }
    }

    public class Izmeneniya
    {
        public string Data { get; set; }
        public string Izmenenie { get; set; }
    }

    /// <summary>
    /// A contract number with its status, both held as strings.
    /// </summary>
    public class Contract
    {
        public string Nomer { get; set; }
        public string Status { get; set; }
    }
}
