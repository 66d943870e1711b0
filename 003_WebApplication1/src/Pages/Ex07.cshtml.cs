/*
 * Tracks visits per session. Each GET reads the name, counter and last-visit time, prints them,
 * then stores the name, the counter plus one and the current time for the next request. The
 * Get/Set extensions in Utils keep each value as a JSON string.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System;
using WebApplication1.Model;

namespace WebApplication1.Pages
{
    public class Ex07Model : PageModel
    {
        public const string SessionKeyName = "_Name";
        public const string SessionKeyCounter = "_Counter";
        public const string SessionKeyNow = "_Now";
        public string Name;
        public int? Counter;
        public DateTime Now;

        public void OnGet()
        {
            foreach (var item in HttpContext.Request.Cookies)
            {
                Console.WriteLine(item.Key);
            }

            Name = HttpContext.Session.Get<string>(SessionKeyName) ?? "New User";
            // A missing key yields null, so the first visit shows 0 and stores 1, the second shows
            // 1 and stores 2.
            Counter = HttpContext.Session.Get<int?>(SessionKeyCounter) ?? 0;
            // With no stored value this is default(DateTime), DateTime.MinValue.
            Now = HttpContext.Session.Get<DateTime>(SessionKeyNow);
            Console.WriteLine(Name);
            Console.WriteLine(Counter);
            Console.WriteLine(Now);

            HttpContext.Session.Set(SessionKeyName, Name);
            HttpContext.Session.Set(SessionKeyCounter, Counter + 1);
            HttpContext.Session.Set(SessionKeyNow, DateTime.Now);
            Console.WriteLine();
        }
    }
}
