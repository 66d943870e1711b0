#pragma warning disable 1591
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(WebApplication1.Pages.Pages_AJAX), @"mvc.1.0.razor-page", @"/Pages/AJAX.cshtml")]

namespace WebApplication1.Pages
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#nullable restore
    using Day2;

    #line default
    #line hidden
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.RazorPages;

#nullable restore
#line 1 "C:\Users\devuser\source\repos\Day2a\WebApplication1\Day2\Pages\AJAX.cshtml"
using Day2.Pages;

#line default
#line hidden
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Pages/AJAX.cshtml")]
    internal sealed class Pages_AJAX : global::Microsoft.AspNetCore.Mvc.RazorPages.Page
    {
#pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n<h1>You actually DID get here.</h1>\r\n<button type=\"button\" class=\"btn btn-primary\">Tes" +
"t</button>\r\n");
            WriteLiteral("<div>\r\n\t<p><a href=\"/Index\">Main Page</a></p>\r\n</div>   \r\n");
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute, global::System.Diagnostics.CodeAnalysis.MaybeNullAttribute, global::System.Diagnostics.CodeAnalysis.AllowNullAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute, global::System.Diagnostics.CodeAnalysis.MaybeNullAttribute, global::System.Diagnostics.CodeAnalysis.AllowNullAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute, global::System.Diagnostics.CodeAnalysis.MaybeNullAttribute, global::System.Diagnostics.CodeAnalysis.AllowNullAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute, global::System.Diagnostics.CodeAnalysis.MaybeNullAttribute, global::System.Diagnostics.CodeAnalysis.AllowNullAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute, global::System.Diagnostics.CodeAnalysis.MaybeNullAttribute, global::System.Diagnostics.CodeAnalysis.AllowNullAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<global::Day2.Pages.AJAXModel> Html { get; private set; } = default!;
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.ViewDataDictionary<global::Day2.Pages.AJAXModel> ViewData => (global::Microsoft.AspNetCore.Mvc.ViewFeatures.ViewDataDictionary<global::Day2.Pages.AJAXModel>)PageContext?.ViewData;
        public global::Day2.Pages.AJAXModel Model => ViewData.Model;
    }
}
#pragma warning restore 1591
