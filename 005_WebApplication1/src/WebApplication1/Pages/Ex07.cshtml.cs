/*
 * Demonstrates session state. The first request of a session stores a greeting and the current
 * time, and every request shows the stored values and the visit count before incrementing it.
 * Counter is null on the first visit and then 1, 2 and so on. With the one-minute idle timeout set
 * in Startup, a longer pause starts everything over.
 */
using Microsoft.AspNetCore.Http;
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

        public int? Counter = 0;

        public DateTime Now = DateTime.Now;

        public void OnGet()
        {
            if (string.IsNullOrEmpty(HttpContext.Session.GetString(SessionKeyName)))
            {
                HttpContext.Session.SetString(SessionKeyName, "Hello");

                HttpContext.Session.Set<DateTime>(SessionKeyNow, DateTime.Now);
            }

            Name = HttpContext.Session.GetString(SessionKeyName);
            Now = HttpContext.Session.Get<DateTime>(SessionKeyNow);

            Counter = HttpContext.Session.GetInt32(SessionKeyCounter);
            HttpContext.Session.SetInt32(SessionKeyCounter, (Counter ?? 0) + 1);
        }
    }
}
