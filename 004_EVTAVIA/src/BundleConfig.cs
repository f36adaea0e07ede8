/*
 * Registers named CSS and script bundles that pages request by virtual path. The bundles group a
 * combo-box widget library's styles and scripts with site styles and a grid export script. Most
 * style bundles pair with a script bundle of similar name. The variants differ in which widget
 * parts they add, such as the date picker and message scripts in the _new pair. RegisterBundles
 * only fills the collection passed to it, so none of these paths exist until it is called.
 */
using System.Web;
using System.Web.Optimization;

namespace EVTAVIA
{
    public class BundleConfig
    {
        // 有关 Bundling 的详细信息，请访问 http://go.microsoft.com/fwlink/?LinkID=303951
        public static void RegisterBundles(BundleCollection bundles)
        {
            // Clearing the ignore list stops the optimization framework from dropping files that
            // match its default patterns, such as *.min.js in debug mode. Because of this,
            // query_ComboBox.min.js is still served while debugging.
            bundles.IgnoreList.Clear();

            bundles.Add(new StyleBundle("~/jQuery_combobox").Include(
               "~/Scripts/Yello_ComboBox/css/base.css"
               , "~/Scripts/Yello_ComboBox/css/validatebox.css"
              , "~/Scripts/Chart2/search.css"
                ));
            // A script bundle emits its files in the listed order, so jquery.form, jquery.validate
            // and jquery.combo load ahead of the later widget scripts; reordering the list changes
            // the load order.
            bundles.Add(new ScriptBundle("~/jQuery_comboboxJs").Include(
                  "~/Scripts/Yello_ComboBox/js/jquery.form.js"
                  , "~/Scripts/Yello_ComboBox/js/jquery.validate.js"
                 ,"~/Scripts/Yello_ComboBox/js/jquery.combo.js"
                  , "~/Scripts/NewgridToExecl.js"
                    ));
            bundles.Add(new StyleBundle("~/comboboxselect").Include(
           "~/Scripts/Yello_ComboBox/css/select.css", "~/Scripts/Yello_ComboBox/css/checkbox.css", "~/css/site.css"
            ));
            bundles.Add(new ScriptBundle("~/comboboxselectJs").Include(
           "~/Scripts/Yello_ComboBox/js/jquery.form.js",
           "~/Scripts/Yello_ComboBox/js/jquery.validate.js"
          , "~/Scripts/Yello_ComboBox/js/jquery.combo.js"
          , "~/Scripts/Yello_ComboBox/js/select.js", "~/Scripts/Yello_ComboBox/js/checkbox.js", "~/Scripts/Yello_ComboBox/js/query_ComboBox.min.js"
          , "~/Scripts/NewgridToExecl.js"
            ));
            bundles.Add(new StyleBundle("~/comboboxselect_new").Include(
           "~/Scripts/Yello_ComboBox/css/select.css"
          , "~/Scripts/Yello_ComboBox/css/checkbox.css"
          , "~/Scripts/Yello_ComboBox/css/datepicker.css"
          , "~/css/site.css"
           ));
            bundles.Add(new ScriptBundle("~/comboboxselect_newJs").Include(
           "~/Scripts/Yello_ComboBox/js/jquery.form.js"
           , "~/Scripts/Yello_ComboBox/js/jquery.validate.js"
          , "~/Scripts/Yello_ComboBox/js/jquery.combo.js"
          , "~/Scripts/Yello_ComboBox/js/select.js"
          , "~/Scripts/Yello_ComboBox/js/checkbox.js"
          , "~/Scripts/Yello_ComboBox/js/query_ComboBox.min.js"
          , "~/Scripts/Yello_ComboBox/js/DatePicker.js"
          , "~/Scripts/Yello_ComboBox/js/jquery.message.js"
          , "~/Scripts/NewgridToExecl.js"
           ));

            // The 2-suffixed pair uses select_x.css in place of select.css. It leaves out
            // site.css, the date picker and the grid export script.
            bundles.Add(new StyleBundle("~/jQuery_comboboxselect2").Include(
          "~/Scripts/Yello_ComboBox/css/base.css",
           "~/Scripts/Yello_ComboBox/css/validatebox.css",
          "~/Scripts/Yello_ComboBox/css/select_x.css"
         , "~/Scripts/Yello_ComboBox/css/checkbox.css"
         ));
            bundles.Add(new ScriptBundle("~/jQuery_comboboxselectJs2").Include(
           "~/Scripts/Yello_ComboBox/js/jquery.form.js"
           , "~/Scripts/Yello_ComboBox/js/jquery.validate.js"
          , "~/Scripts/Yello_ComboBox/js/jquery.combo.js"
          , "~/Scripts/Yello_ComboBox/js/select.js"
          , "~/Scripts/Yello_ComboBox/js/checkbox.js"
            ));
        }
    }
}
