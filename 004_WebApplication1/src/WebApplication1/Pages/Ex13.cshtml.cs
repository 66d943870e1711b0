/*
 * Page model exposing a DataSet, which its GET handler leaves null.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System.Data;

namespace WebApplication1.Pages
{
    public class Ex13Model : PageModel
    {
        public DataSet DS;
        public void OnGet()
        {
        }
    }
}
