/*
 * Holds sale-price text for each country and picks one pair of strings for the current key.
 * SalePrice is a plain holder of four strings set by its constructor. SalePriceRelative.Init
 * builds the lookup table, reads the entry at nCountryCode and copies its two price strings into
 * static fields. For that reason nCountryCode must be set before Init, and the static strings stay
 * null until Init runs. Changing nCountryCode afterwards has no effect on them until Init is
 * called again.
 */
using System.Collections.Generic;

namespace AutoMacro.Utils
{
    public class SalePrice
    {
        public string sCountryCode;
        public string sCurrency;
        /// <summary>
        /// These are ready-made display strings rather than numbers. Several entries carry trailing
        /// or doubled inner spaces, and these are kept exactly as given.
        /// </summary>
        public string SaleOff30;
        public string SaleOff40;
        public SalePrice(string sCC, string sC, string  s30, string s40) {
            sCountryCode = sCC;
            sCurrency = sC;
            SaleOff30 = s30;
            SaleOff40 = s40;
        }
    }

    public class SalePriceRelative
    {
        /// <summary>
        /// This is the lookup key into dicSalePrice, and its default of 1 selects the "Default" USD
        /// entry. It must be a key that exists in the table when Init runs.
        /// </summary>
        public static int nCountryCode = 1;
        public static Dictionary<int, SalePrice> dicSalePrice = null;
        public static string SalePriceForDollar30 = null;
        public static string SalePriceForDollar40 = null;
        public static void Init() {
            // Each call replaces the whole dictionary. The collection initializer adds entries
            // through Add, so a duplicated key in this list makes Init throw ArgumentException.
            dicSalePrice = new Dictionary<int, SalePrice>()
            {
                { 1, new SalePrice("Default","USD", "$30" , "$40") },
                { 43, new SalePrice("AT","EUR", "€30 " , "€40 ") },
                { 61, new SalePrice("AU","AUD", "$40 AUD" , "$50 AUD") },
                { 32, new SalePrice("BE","EUR", "€30 " , "€40 ") },
                { 55, new SalePrice("BR","BRL", "R$100 " , "R$130 ") },
                { 41, new SalePrice("CH","CHF", "CHF 30 " , "CHF 40 ") },
                { 56, new SalePrice("CL","CLP", "CLP 12,000 " , "CLP 15,000 ") },
                { 86, new SalePrice("CN","CNY", "CN¥200 " , "CN¥250 ") },
                { 57, new SalePrice("CO","COP", "COP 70,000 " , "COP 90,000 ") },
                { 420, new SalePrice("CZ","CZK", "CZK 700 " , "CZK 900 ") },
                { 49, new SalePrice("DE","EUR", "€30 " , "€40 ") },
                { 45, new SalePrice("DK","DKK", "200 kr." , "250 kr.") },
                { 34, new SalePrice("ES","EUR", "€30 " , "€40 ") },
                { 358, new SalePrice("FI","EUR", "€30 " , "€40 ") },
                { 33, new SalePrice("FR","EUR", "€30 " , "€40 ") },
                { 44, new SalePrice("GB","GBP", "£20 " , "£30 ") },
                { 30, new SalePrice("GR","EUR", "€30 " , "€40 ") },
                { 852, new SalePrice("HK","HKD", "HK$200 " , "HK$251 ") },
                { 353, new SalePrice("IE","EUR", "€30 " , "€40 ") },
                { 91, new SalePrice("IN","INR", "₹800 " , "₹1,000 ") },
                { 39, new SalePrice("IT","EUR", "€30 " , "€40 ") },
                { 81, new SalePrice("JP","JPY", "¥300 " , "¥4,000 ") },
                { 82, new SalePrice("KR","KRW", "₩19,000 " , "₩25,000 ") },
                { 423, new SalePrice("LI","CHF", "CHF 30 " , "CHF 40 ") },
                { 352, new SalePrice("LU","EUR", "€30 " , "€40 ") },
                { 377, new SalePrice("MC","EUR", "€30 " , "€40 ") },
                { 52, new SalePrice("MX","MXN", "MX$400 " , "MX$500 ") },
                { 31, new SalePrice("NL","EUR", "€30 " , "€40 ") },
                { 64, new SalePrice("NZ","NZD", "$40 NZD" , "$50 NZD") },
                { 48, new SalePrice("PL","PLN", "PLN 100 " , "PLN 125 ") },
                { 351, new SalePrice("PT","EUR", "€30 " , "€40 ") },
                { 46, new SalePrice("SE","SEK", "300 kr." , "350 kr.") },
                { 65, new SalePrice("SG","SGD", "$30 SGD" , "$40 SGD") },
                { 386, new SalePrice("SI","EUR", "€30 " , "€40 ") },
                { 378, new SalePrice("SM","EUR", "€30 " , "€40 ") },
                { 54, new SalePrice("AR","ARS", "$950  ARS", "$1,300  ARS") },
                { 47, new SalePrice("NO","NOK", "250  kr", "300  kr") },
                { 972, new SalePrice("IL","ILS", "₪100  ILS", "₪130  ILS") },
                { 60, new SalePrice("MY","MYR", "60  MYR", "80  MYR") },
                { 968, new SalePrice("OM","OMR", "6  OMR", "8  OMR") },
                { 51, new SalePrice("PE","PEN", "60  PEN", "80  PEN") },
                { 63, new SalePrice("PH","PHP", "₱570  PHP", "₱800  PHP") },
                { 7, new SalePrice("RU","RUB", "₽1,200 ", "₽1,500 ") },
                { 886, new SalePrice("TW","TWD", "NT$400 ", "NT$550 ") },
                { 66, new SalePrice("TH","THB", "฿500 ", "฿630 ") },
                { 90, new SalePrice("TR","TRY", "₺130 ", "₺200 ") }
            };

            // The indexer throws KeyNotFoundException when nCountryCode is not in the table;
            // nothing falls back to key 1. With nCountryCode = 44 this takes the GB entry and sets
            // the two strings to "£20 " and "£30 ".
            SalePrice sp = dicSalePrice[nCountryCode];
            SalePriceForDollar30 = sp.SaleOff30;
            SalePriceForDollar40 = sp.SaleOff40;
        }
    }
}
