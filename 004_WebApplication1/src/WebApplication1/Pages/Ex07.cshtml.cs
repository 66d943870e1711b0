/*
 * Declares the session key names and the fields for the name, visit counter and time; the GET
 * handler leaves all of them at their defaults.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System;

namespace WebApplication1.Pages
    {
    public class Ex07Model : PageModel
    {
        public const string SessionKeyName = "_Name";
        public const string SessionKeyCounter = "_Counter";
        public const string SessionKeyNow = "_Now";
        public string Name;
        /// <summary>
        /// Nullable, so a missing session value can stay null instead of becoming 0.
        /// </summary>
        public int? Counter;
        public DateTime Now;
        public void OnGet()
        {
        }
    }
}
