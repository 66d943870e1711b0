/*
 * Reads three per-visitor session values into public fields: a name, a counter and a timestamp.
 * Missing keys leave Name and Counter null and Now at DateTime.MinValue.
 */
using System;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Http 
 //  ASP.NET Core 3.1 and higher
;

namespace WebApplication1.Pages
{
    public class Ex07Model : PageModel
    {
        /// <summary>
        /// Writers must use these same key strings; "_Counter" is also the key the visit counter
        /// page increments.
        /// </summary>
        public const string SessionKeyName = "_Name";
        public const string SessionKeyCounter = "_Counter";
        public const string SessionKeyNow = "_Now";

        public string Name;
        public int? Counter;
        public System.DateTime Now;

        public void OnGet()
        {
            Name = HttpContext.Session.GetString(SessionKeyName);
            Counter = HttpContext.Session.GetInt32(SessionKeyCounter);

            // DateTime is not a type the session stores directly, so it goes through Get<T>
            Now = HttpContext.Session.Get<DateTime>(SessionKeyNow);
        }
    }
}
