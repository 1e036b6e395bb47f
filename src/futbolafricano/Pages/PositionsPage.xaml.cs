/*
 * Shows league tables for a competition chosen in a picker, each table being a web view loaded
 * from an embeddable table page and stacked into a vertical layout. The selected picker index is
 * stored in Preferences under "competitionindex". When the selection changes, the handler saves
 * the index, removes the tables already on screen, and then SetWidget reads the saved index back
 * to pick one Create method. Each Create method appends a fixed series of WebViewWithLoader
 * controls, all given the same width, a fixed height and a bottom margin of 10. The first two
 * children of VerticalStack are kept across changes, and every child after them belongs to the
 * competition currently shown.
 */
using Microsoft.Maui.Storage;

namespace futbolafricano.Pages;

public partial class PositionsPage : ContentPage
{
    /// <summary>
    /// Holds the most recently built web view only. Each Create method reassigns it for every
    /// table, so after a build it points at the last table added. The earlier views stay alive
    /// because VerticalStack.Children holds them, not because of this field.
    /// </summary>
    WebViewWithLoader? wv = null;
    /// <summary>
    /// The order of steps matters. InitializeComponent must run first because CompetitionsPicker
    /// and VerticalStack come from the markup. The handler must be attached before the saved index
    /// is assigned, so that the assignment can load the tables.
    /// </summary>
    public PositionsPage()
    {
        InitializeComponent();

        // Each real change of selection replaces the tables on the page. The save, clear and build
        // steps are described below, and their order is what keeps the page consistent.
        CompetitionsPicker.SelectedIndexChanged += (sender, e) => {
            // The null-forgiving cast assumes the event is always raised by a Picker. The handler
            // is attached only to CompetitionsPicker, so that holds here.
            int selectedIndex = ((Picker)sender!).SelectedIndex;

            // A picker reports -1 when nothing is selected, for example when its items are
            // cleared. In that case the stored index and the current tables are left as they are,
            // rather than saving -1 and clearing the page.
            if (selectedIndex != -1) {     // -1 no item is selected
                // The index is saved before SetWidget runs, because SetWidget reads its choice
                // from Preferences and not from the picker. The saved value also survives a
                // restart, and the constructor restores it from there.
                Preferences.Set("competitionindex", selectedIndex);
                // Clearing comes before building. Without it, the new tables would be appended
                // below the old ones each time the selection changed.
                ClearWidgets();
                SetWidget();
            }
        };

        // Restores the last choice, defaulting to 0 on first run. Assigning SelectedIndex raises
        // SelectedIndexChanged only when the value actually changes, so the tables appear here
        // only if the restored index differs from the picker's starting index. If the values
        // match, no event fires and the page starts with no tables.
        CompetitionsPicker.SelectedIndex = Preferences.Get("competitionindex", 0);
    }

    /// <summary>
    /// Maps the saved index to a builder, so the case numbers must stay in step with the order of
    /// the picker's items. Reordering one without the other would show the wrong competition.
    /// </summary>
    void SetWidget() {
        // The index comes from storage rather than from a parameter. This keeps the method usable
        // from anywhere, but it also means the stored value has to be written first.
        switch (Preferences.Get("competitionindex", 0)) {
            // CAF Champions League
            case 0:
                CreateCAFChampionsLeague();
                break;

            // CAF Confederations Cup
            case 1:
                CreateCAFConfederationsCup();
                break;

            // CAF SuperCup
            case 2:
                // This case adds nothing. Because ClearWidgets has already run, choosing it leaves
                // only the two fixed children on the page.
                break;

            // Africa Cup of Nations
            case 3:
                CreateAfricaCupOfNations();
                break;

            // Africa Nations Championship
            case 4:
                CreateAfricaNationsChampionship();
                break;
            
            // World Cup
            case 5:
                CreateWorldCupQualification();
                break;

            // Any index beyond 5, for example a stale stored value, also adds nothing and leaves
            // the cleared page as it is.
            default:
                break;
        }
    }

    /// <summary>
    /// Removes every child of VerticalStack except the first two (indices 0 and 1), which are
    /// treated as fixed content above the tables. Nothing else in this class removes children, so
    /// this is the only reset between competitions.
    /// </summary>
    void ClearWidgets() {
        int number_childs = 0;

        // Diagnostic output to the console, printed before any removal. It has no effect on the
        // layout.
        System.Console.WriteLine("El count es: " + VerticalStack.Children.Count);

        // The count is captured once, before the loop. Reading Children.Count in the loop
        // condition would shrink the bound as items are removed, and the loop would stop early.
        number_childs = VerticalStack.Children.Count;
        // Runs count - 2 times. With 6 children, i takes the values 2, 3, 4 and 5, so there are
        // four removals and 2 children remain. With 2 or fewer children the loop does not run.
        for (int i = 2; i < number_childs; i++) {
            System.Console.WriteLine("Borro el: " + i);
            // Always removes at index 2, not at i. Each removal shifts the later children down by
            // one, so index 2 holds the next table every time. Removing at i would skip items and
            // eventually go out of range.
            VerticalStack.Children.RemoveAt(2);
        }
    }

    /// <summary>
    /// Builds four tables whose stage values run from 37638 to 37641 in order. Each table is 147
    /// high, and that matches the height given in its query string.
    /// </summary>
    void CreateCAFChampionsLeague() {
        // A fresh view is created for each table, since a view can have only one parent layout.
        wv = new() { };
        // SetWebView receives the page address, the shared width App.WebViewWidth and a fixed
        // height. The URLs in this method differ only in the stage value.
        wv.SetWebView("https://www.fctables.com/cafchampionsleague/iframe/?type=table&lang_id=2&country=269&stage=37638&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 147);
        // The bottom margin of 10 separates one table from the next. Every table in this class
        // uses the same margin.
        wv.Margin = new Thickness(0, 0, 0, 10);
        // Adding the view appends it after the existing children, so the tables appear in the
        // order the statements run.
        VerticalStack.Children.Add(wv);

        wv = new() { };
        wv.SetWebView("https://www.fctables.com/cafchampionsleague/iframe/?type=table&lang_id=2&country=269&stage=37639&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 147);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);    

        wv = new() { };
        wv.SetWebView("https://www.fctables.com/cafchampionsleague/iframe/?type=table&lang_id=2&country=269&stage=37640&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 147);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);

        wv = new() { };
        wv.SetWebView("https://www.fctables.com/cafchampionsleague/iframe/?type=table&lang_id=2&country=269&stage=37641&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 147);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
    }

    /// <summary>
    /// Builds four tables in this order of stage values: 37649, 37651, 37650, 37652. The page shows
    /// them in that order and not in numeric order.
    /// </summary>
    void CreateCAFConfederationsCup() {
        wv = new() { };
        wv.SetWebView("https://www.fctables.com/cafconfederationscup/iframe/?type=table&lang_id=2&country=509&stage=37649&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 147);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);

        // This table, with stage 37651, is placed before 37650 on purpose. Swapping these blocks
        // changes the order of the tables on screen.
        wv = new() { };
        wv.SetWebView("https://www.fctables.com/cafconfederationscup/iframe/?type=table&lang_id=2&country=509&stage=37651&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 147);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);    

        wv = new() { };
        wv.SetWebView("https://www.fctables.com/cafconfederationscup/iframe/?type=table&lang_id=2&country=509&stage=37650&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 147);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);

        wv = new() { };
        wv.SetWebView("https://www.fctables.com/cafconfederationscup/iframe/?type=table&lang_id=2&country=509&stage=37652&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 147);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
    }

    /// <summary>
    /// Adds twelve tables, with stage values running from 34588 to 34599 in sequence. Each one is a
    /// separate web view, so this competition builds the longest page.
    /// </summary>
    void CreateAfricaCupOfNations() {
        // The URLs here use a different path and country value from the other competitions. Only
        // the stage value changes from one block to the next, and every table is 147 high.
        wv = new() { };
        wv.SetWebView("https://www.fctables.com/africacupofnations/iframe/?type=table&lang_id=2&country=202&stage=34588&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 147);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);

        wv = new() { };
        wv.SetWebView("https://www.fctables.com/africacupofnations/iframe/?type=table&lang_id=2&country=202&stage=34589&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 147);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);    

        wv = new() { };
        wv.SetWebView("https://www.fctables.com/africacupofnations/iframe/?type=table&lang_id=2&country=202&stage=34590&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 147);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);

        wv = new() { };
        wv.SetWebView("https://www.fctables.com/africacupofnations/iframe/?type=table&lang_id=2&country=202&stage=34591&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 147);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);

        wv = new() { };
        wv.SetWebView("https://www.fctables.com/africacupofnations/iframe/?type=table&lang_id=2&country=202&stage=34592&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 147);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);

        wv = new() { };
        wv.SetWebView("https://www.fctables.com/africacupofnations/iframe/?type=table&lang_id=2&country=202&stage=34593&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 147);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);

        wv = new() { };
        wv.SetWebView("https://www.fctables.com/africacupofnations/iframe/?type=table&lang_id=2&country=202&stage=34594&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 147);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);

        wv = new() { };
        wv.SetWebView("https://www.fctables.com/africacupofnations/iframe/?type=table&lang_id=2&country=202&stage=34595&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 147);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);

        wv = new() { };
        wv.SetWebView("https://www.fctables.com/africacupofnations/iframe/?type=table&lang_id=2&country=202&stage=34596&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 147);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);

        wv = new() { };
        wv.SetWebView("https://www.fctables.com/africacupofnations/iframe/?type=table&lang_id=2&country=202&stage=34597&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 147);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);

        wv = new() { };
        wv.SetWebView("https://www.fctables.com/africacupofnations/iframe/?type=table&lang_id=2&country=202&stage=34598&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 147);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);

        wv = new() { };
        // This is the last of the twelve. The Console writes in ClearWidgets will report 14
        // children when switching away, the two fixed ones plus these twelve.
        wv.SetWebView("https://www.fctables.com/africacupofnations/iframe/?type=table&lang_id=2&country=202&stage=34599&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 147);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
    }

    /// <summary>
    /// Builds five tables in this order of stage values: 35559, 35560, 35561, 35558, 35562. All of
    /// them are 147 high.
    /// </summary>
    void CreateAfricaNationsChampionship() {
        wv = new() { };
        wv.SetWebView("https://www.fctables.com/africannationschampionship/iframe/?type=table&lang_id=2&country=498&stage=35559&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 147);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);

        wv = new() { };
        wv.SetWebView("https://www.fctables.com/africannationschampionship/iframe/?type=table&lang_id=2&country=498&stage=35560&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 147);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv); 

        wv = new() { };
        wv.SetWebView("https://www.fctables.com/africannationschampionship/iframe/?type=table&lang_id=2&country=498&stage=35561&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 147);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);

        // Stage 35558 is the lowest value in this method, yet it is added fourth, so it appears
        // fourth on the page.
        wv = new() { };
        wv.SetWebView("https://www.fctables.com/africannationschampionship/iframe/?type=table&lang_id=2&country=498&stage=35558&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 147);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);

        wv = new() { };
        wv.SetWebView("https://www.fctables.com/africannationschampionship/iframe/?type=table&lang_id=2&country=498&stage=35562&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=147&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 147);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);
    }

    /// <summary>
    /// Builds nine tables, each 197 high instead of 147. Both the height in the query string and
    /// the height argument were raised together, so they still match.
    /// </summary>
    void CreateWorldCupQualification() {
        wv = new() { };
        // If the query-string height and the argument ever differ, the embedded page and the view
        // that holds it will have different heights.
        wv.SetWebView("https://www.fctables.com/worldcupqualificationafrica/iframe/?type=table&lang_id=2&country=692&stage=37560&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);

        wv = new() { };
        wv.SetWebView("https://www.fctables.com/worldcupqualificationafrica/iframe/?type=table&lang_id=2&country=692&stage=37561&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);

        wv = new() { };
        wv.SetWebView("https://www.fctables.com/worldcupqualificationafrica/iframe/?type=table&lang_id=2&country=692&stage=37562&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);

        wv = new() { };
        wv.SetWebView("https://www.fctables.com/worldcupqualificationafrica/iframe/?type=table&lang_id=2&country=692&stage=37563&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);    

        wv = new() { };
        wv.SetWebView("https://www.fctables.com/worldcupqualificationafrica/iframe/?type=table&lang_id=2&country=692&stage=37564&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);

        // The stage value jumps from 37564 to 37566 here. The value 37565 is added last, and 37559
        // comes just before it.
        wv = new() { };
        wv.SetWebView("https://www.fctables.com/worldcupqualificationafrica/iframe/?type=table&lang_id=2&country=692&stage=37566&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);    

        wv = new() { };
        wv.SetWebView("https://www.fctables.com/worldcupqualificationafrica/iframe/?type=table&lang_id=2&country=692&stage=37567&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);   

        wv = new() { };
        // Stage 37559 is the lowest value in this method but is added eighth, so the on-screen
        // order follows the order of these blocks, not the stage values.
        wv.SetWebView("https://www.fctables.com/worldcupqualificationafrica/iframe/?type=table&lang_id=2&country=692&stage=37559&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv); 
        
        wv = new() { };
        // This is the ninth and final table. After this method runs, wv refers to this view, and
        // VerticalStack holds the two fixed children plus nine tables.
        wv.SetWebView("https://www.fctables.com/worldcupqualificationafrica/iframe/?type=table&lang_id=2&country=692&stage=37565&team=&timezone=Africa/Malabo&time=24&po=1&ma=1&wi=0&dr=0&los=0&gf=1&ga=1&gd=1&pts=1&ng=0&form=0&width=320&height=197&font=Verdana&fs=12&lh=22&bg=c4d3bf&fc=333333&logo=0&tlink=0&ths=1&thb=1&thba=4f8e3a&thc=FFFFFF&bc=000000&hob=FFFFFF&hobc=ebe7e7&lc=333333&sh=1&hfb=1&hbc=4f8e3a&hfc=FFFFFF", App.WebViewWidth, 197);
        wv.Margin = new Thickness(0, 0, 0, 10);
        VerticalStack.Children.Add(wv);                                     
    }
}
