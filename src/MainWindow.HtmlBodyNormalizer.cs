using System;

namespace WelneLix
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rewrites an HTML body in place through a fixed sequence of literal replacements, taking
        /// one of two sets depending on which marker strings the body contains. Every step assigns
        /// straight back to the ref parameter, so a failure partway leaves the caller with the
        /// steps done so far rather than the original text. A null body fails on the first IndexOf
        /// and comes back still null.
        /// </summary>
        private void NormalizeHtmlBody(ref string html)
        {
            // Any exception, including the ArgumentException that string.Replace throws for an
            // empty search string, is swallowed. The body keeps whatever state it had reached when
            // the exception happened.
            try
            {
                // This test ignores case, while the guards below and every Replace call are
                // ordinal and case-sensitive. A body can therefore enter this branch and still
                // skip or miss replacements whose casing differs.
                if (html.IndexOf(StringPool.Get(39209), 0, StringComparison.OrdinalIgnoreCase) >= 0 || html.IndexOf(StringPool.Get(39230), 0, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // When this marker is absent, the body is left untouched even though the outer
                    // test matched. The else branch below is not tried either.
                    if (html.IndexOf(StringPool.Get(39241), 0) >= 0)
                    {
                        // Replacements run strictly in order, and each one sees the output of all
                        // earlier ones. Reordering the steps can change what later patterns match.
                        // A step whose output contains a later search string feeds into that later
                        // step.
                        html = html.Replace(StringPool.Get(39244), "");
                        html = html.Replace(StringPool.Get(39257), StringPool.Get(39270));
                        html = html.Replace(StringPool.Get(39273), StringPool.Get(39286));
                        html = html.Replace(StringPool.Get(39289), StringPool.Get(39302));
                        html = html.Replace(StringPool.Get(39305), StringPool.Get(39318));
                        html = html.Replace(StringPool.Get(39321), StringPool.Get(39334));
                        html = html.Replace(StringPool.Get(39337), StringPool.Get(39350));
                        html = html.Replace(StringPool.Get(39353), StringPool.Get(39366));
                        html = html.Replace(StringPool.Get(39369), StringPool.Get(39382));
                        html = html.Replace(StringPool.Get(39385), StringPool.Get(39398));
                        html = html.Replace(StringPool.Get(39401), StringPool.Get(39414));
                        html = html.Replace(StringPool.Get(39417), StringPool.Get(39430));
                        html = html.Replace(StringPool.Get(39433), StringPool.Get(39446));
                        // An empty replacement deletes every occurrence outright and inserts
                        // nothing in its place.
                        html = html.Replace(StringPool.Get(39449), "");
                        html = html.Replace(StringPool.Get(39462), StringPool.Get(39475));
                        html = html.Replace(StringPool.Get(39478), StringPool.Get(39491));
                        html = html.Replace(StringPool.Get(39494), StringPool.Get(39507));
                        html = html.Replace(StringPool.Get(39510), StringPool.Get(39523));
                        html = html.Replace(StringPool.Get(39526), StringPool.Get(39539));
                        html = html.Replace(StringPool.Get(39542), StringPool.Get(39555));
                        html = html.Replace(StringPool.Get(39558), StringPool.Get(39571));
                        html = html.Replace(StringPool.Get(39574), StringPool.Get(39587));
                        html = html.Replace(StringPool.Get(39590), StringPool.Get(39603));
                        html = html.Replace(StringPool.Get(39606), StringPool.Get(39619));
                        html = html.Replace(StringPool.Get(39622), StringPool.Get(39635));
                        html = html.Replace(StringPool.Get(39638), StringPool.Get(39651));
                        html = html.Replace(StringPool.Get(39654), StringPool.Get(39667));
                        html = html.Replace(StringPool.Get(39670), StringPool.Get(39683));
                        html = html.Replace(StringPool.Get(39686), StringPool.Get(39699));
                        html = html.Replace(StringPool.Get(39702), StringPool.Get(39715));
                        html = html.Replace(StringPool.Get(39718), StringPool.Get(39731));
                        html = html.Replace(StringPool.Get(39734), StringPool.Get(39747));
                        html = html.Replace(StringPool.Get(39750), StringPool.Get(39763));
                        html = html.Replace(StringPool.Get(39766), StringPool.Get(39779));
                        html = html.Replace(StringPool.Get(39782), StringPool.Get(39795));
                        html = html.Replace(StringPool.Get(39798), StringPool.Get(39811));
                        html = html.Replace(StringPool.Get(39814), StringPool.Get(39827));
                        html = html.Replace(StringPool.Get(39830), StringPool.Get(39843));
                        html = html.Replace(StringPool.Get(39846), StringPool.Get(39859));
                        html = html.Replace(StringPool.Get(39862), StringPool.Get(39875));
                        html = html.Replace(StringPool.Get(39878), StringPool.Get(39891));
                        html = html.Replace(StringPool.Get(39894), StringPool.Get(39907));
                        html = html.Replace(StringPool.Get(39910), StringPool.Get(39923));
                        html = html.Replace(StringPool.Get(39926), StringPool.Get(39939));
                        html = html.Replace(StringPool.Get(39942), StringPool.Get(39955));
                        html = html.Replace(StringPool.Get(39958), StringPool.Get(39971));
                        html = html.Replace(StringPool.Get(39974), StringPool.Get(39987));
                        html = html.Replace(StringPool.Get(39990), StringPool.Get(40003));
                        html = html.Replace(StringPool.Get(40006), StringPool.Get(40019));
                        html = html.Replace(StringPool.Get(40022), StringPool.Get(40035));
                        html = html.Replace(StringPool.Get(40038), StringPool.Get(40051));
                        html = html.Replace(StringPool.Get(40054), StringPool.Get(40067));
                        html = html.Replace(StringPool.Get(40070), StringPool.Get(40083));
                        html = html.Replace(StringPool.Get(40086), StringPool.Get(40099));
                        html = html.Replace(StringPool.Get(40102), StringPool.Get(40115));
                        html = html.Replace(StringPool.Get(40118), "");
                        html = html.Replace(StringPool.Get(40131), StringPool.Get(40144));
                        html = html.Replace(StringPool.Get(40147), StringPool.Get(40160));
                        html = html.Replace(StringPool.Get(40163), StringPool.Get(40176));
                        html = html.Replace(StringPool.Get(40179), StringPool.Get(40192));
                        html = html.Replace(StringPool.Get(40195), StringPool.Get(40208));
                        html = html.Replace(StringPool.Get(40211), StringPool.Get(40224));
                        html = html.Replace(StringPool.Get(40227), StringPool.Get(40240));
                        html = html.Replace(StringPool.Get(40243), StringPool.Get(40256));
                        html = html.Replace(StringPool.Get(40259), StringPool.Get(40272));
                        html = html.Replace(StringPool.Get(40275), StringPool.Get(40288));
                        html = html.Replace(StringPool.Get(40291), StringPool.Get(40304));
                        html = html.Replace(StringPool.Get(40307), StringPool.Get(40320));
                        html = html.Replace(StringPool.Get(40323), StringPool.Get(40336));
                        html = html.Replace(StringPool.Get(40339), StringPool.Get(40352));
                        html = html.Replace(StringPool.Get(40355), StringPool.Get(40368));
                        html = html.Replace(StringPool.Get(40371), StringPool.Get(40384));
                        html = html.Replace(StringPool.Get(40387), StringPool.Get(40400));
                        html = html.Replace(StringPool.Get(40403), StringPool.Get(40416));
                        html = html.Replace(StringPool.Get(40419), StringPool.Get(40432));
                        html = html.Replace(StringPool.Get(40435), StringPool.Get(40448));
                        html = html.Replace(StringPool.Get(40451), StringPool.Get(40464));
                        html = html.Replace(StringPool.Get(40467), StringPool.Get(40480));
                        html = html.Replace(StringPool.Get(40483), StringPool.Get(40496));
                        html = html.Replace(StringPool.Get(40499), StringPool.Get(40512));
                        html = html.Replace(StringPool.Get(40515), StringPool.Get(40528));
                        html = html.Replace(StringPool.Get(40531), StringPool.Get(40544));
                        html = html.Replace(StringPool.Get(40547), StringPool.Get(40560));
                        html = html.Replace(StringPool.Get(40563), StringPool.Get(40576));
                        html = html.Replace(StringPool.Get(40579), StringPool.Get(40592));
                        html = html.Replace(StringPool.Get(40595), StringPool.Get(40608));
                        html = html.Replace(StringPool.Get(40611), StringPool.Get(40624));
                        html = html.Replace(StringPool.Get(40627), StringPool.Get(40640));
                        html = html.Replace(StringPool.Get(40643), StringPool.Get(40656));
                        html = html.Replace(StringPool.Get(40659), StringPool.Get(40672));
                        html = html.Replace(StringPool.Get(40675), StringPool.Get(40688));
                        html = html.Replace(StringPool.Get(40691), StringPool.Get(40704));
                        html = html.Replace(StringPool.Get(40707), StringPool.Get(40720));
                        html = html.Replace(StringPool.Get(40723), StringPool.Get(40736));
                        html = html.Replace(StringPool.Get(40739), StringPool.Get(40752));
                        html = html.Replace(StringPool.Get(40755), StringPool.Get(40768));
                        // These last steps delete two strings entirely. The second of them is also
                        // the replacement text produced by two steps in the other branch, so the
                        // two branches do not share that result.
                        html = html.Replace(StringPool.Get(40771), StringPool.Get(40790));
                        html = html.Replace(StringPool.Get(40793), "");
                        html = html.Replace(StringPool.Get(40812), "");
                        // This runs after all the others in this branch, so it also acts on text
                        // produced by the earlier steps here.
                        html = html.Replace(StringPool.Get(5576), StringPool.Get(28529));
                    }
                }
                else
                {
                    if (html.IndexOf(StringPool.Get(34712), 0) >= 0)
                    {
                        // Many replacement strings in this branch are the same pool entries the
                        // first branch produces. Both paths therefore map their differing inputs
                        // onto one shared set of outputs.
                        html = html.Replace(StringPool.Get(40815), StringPool.Get(40812));
                        html = html.Replace(StringPool.Get(40826), StringPool.Get(40035));
                        html = html.Replace(StringPool.Get(40837), StringPool.Get(40051));
                        html = html.Replace(StringPool.Get(40848), StringPool.Get(40067));
                        html = html.Replace(StringPool.Get(40859), StringPool.Get(40083));
                        html = html.Replace(StringPool.Get(40870), StringPool.Get(40099));
                        html = html.Replace(StringPool.Get(40881), StringPool.Get(40115));
                        html = html.Replace(StringPool.Get(40892), StringPool.Get(40144));
                        html = html.Replace(StringPool.Get(40903), StringPool.Get(40160));
                        html = html.Replace(StringPool.Get(40914), StringPool.Get(40176));
                        html = html.Replace(StringPool.Get(40925), StringPool.Get(40192));
                        html = html.Replace(StringPool.Get(40936), StringPool.Get(40208));
                        html = html.Replace(StringPool.Get(40947), "");
                        html = html.Replace(StringPool.Get(40958), StringPool.Get(40272));
                        html = html.Replace(StringPool.Get(40969), StringPool.Get(40288));
                        html = html.Replace(StringPool.Get(40980), StringPool.Get(40304));
                        html = html.Replace(StringPool.Get(40991), StringPool.Get(40320));
                        html = html.Replace(StringPool.Get(41002), StringPool.Get(40336));
                        html = html.Replace(StringPool.Get(41013), StringPool.Get(40352));
                        html = html.Replace(StringPool.Get(41024), "");
                        html = html.Replace(StringPool.Get(41035), StringPool.Get(40384));
                        html = html.Replace(StringPool.Get(41046), StringPool.Get(40400));
                        html = html.Replace(StringPool.Get(41057), StringPool.Get(39907));
                        html = html.Replace(StringPool.Get(41068), StringPool.Get(40416));
                        html = html.Replace(StringPool.Get(41079), StringPool.Get(40432));
                        html = html.Replace(StringPool.Get(41090), StringPool.Get(40448));
                        html = html.Replace(StringPool.Get(41101), StringPool.Get(40464));
                        html = html.Replace(StringPool.Get(41112), StringPool.Get(40480));
                        html = html.Replace(StringPool.Get(41123), StringPool.Get(40496));
                        html = html.Replace(StringPool.Get(41134), StringPool.Get(40512));
                        html = html.Replace(StringPool.Get(41145), StringPool.Get(40812));
                        html = html.Replace(StringPool.Get(41156), StringPool.Get(40544));
                        html = html.Replace(StringPool.Get(41167), StringPool.Get(40560));
                        html = html.Replace(StringPool.Get(41178), StringPool.Get(40576));
                        html = html.Replace(StringPool.Get(41189), StringPool.Get(40592));
                        html = html.Replace(StringPool.Get(41200), StringPool.Get(40608));
                        html = html.Replace(StringPool.Get(41211), StringPool.Get(40624));
                        html = html.Replace(StringPool.Get(41222), "");
                        html = html.Replace(StringPool.Get(41233), StringPool.Get(40656));
                        html = html.Replace(StringPool.Get(41244), StringPool.Get(40672));
                        html = html.Replace(StringPool.Get(41255), StringPool.Get(40688));
                        html = html.Replace(StringPool.Get(41266), StringPool.Get(40704));
                        html = html.Replace(StringPool.Get(41277), StringPool.Get(40720));
                        html = html.Replace(StringPool.Get(41288), StringPool.Get(40768));
                        // This run of deletions removes each matched string completely. Nothing is
                        // left behind to mark where it was.
                        html = html.Replace(StringPool.Get(41299), "");
                        html = html.Replace(StringPool.Get(41310), "");
                        html = html.Replace(StringPool.Get(41321), "");
                        html = html.Replace(StringPool.Get(41332), "");
                        html = html.Replace(StringPool.Get(41343), "");
                        html = html.Replace(StringPool.Get(41354), "");
                        html = html.Replace(StringPool.Get(41365), "");
                        html = html.Replace(StringPool.Get(41376), StringPool.Get(39414));
                        html = html.Replace(StringPool.Get(41387), "");
                        html = html.Replace(StringPool.Get(41398), "");
                        html = html.Replace(StringPool.Get(41409), StringPool.Get(14436));
                        html = html.Replace(StringPool.Get(41420), "");
                        html = html.Replace(StringPool.Get(41431), "");
                        html = html.Replace(StringPool.Get(41442), "");
                        html = html.Replace(StringPool.Get(41453), "");
                        html = html.Replace(StringPool.Get(41464), "");
                        html = html.Replace(StringPool.Get(41475), "");
                        html = html.Replace(StringPool.Get(41486), "");
                        html = html.Replace(StringPool.Get(41497), "");
                        html = html.Replace(StringPool.Get(41508), "");
                        html = html.Replace(StringPool.Get(41519), StringPool.Get(39667));
                        html = html.Replace(StringPool.Get(41530), "");
                        html = html.Replace(StringPool.Get(41541), "");
                        html = html.Replace(StringPool.Get(41552), "");
                        // From here on, several outputs are strings that other steps search for or
                        // test on. One produces the guard marker of this branch, and another
                        // produces the inner marker of the first branch. Because this method runs
                        // only one branch per call, those outputs matter only to later steps in
                        // this list or to a later call.
                        html = html.Replace(StringPool.Get(41563), StringPool.Get(41574));
                        html = html.Replace(StringPool.Get(41577), StringPool.Get(5617));
                        html = html.Replace(StringPool.Get(41588), StringPool.Get(41599));
                        html = html.Replace(StringPool.Get(41602), StringPool.Get(41613));
                        html = html.Replace(StringPool.Get(41616), StringPool.Get(5576));
                        html = html.Replace(StringPool.Get(41627), StringPool.Get(41638));
                        html = html.Replace(StringPool.Get(41643), StringPool.Get(41654));
                        html = html.Replace(StringPool.Get(41657), StringPool.Get(34480));
                        html = html.Replace(StringPool.Get(41668), StringPool.Get(41679));
                        html = html.Replace(StringPool.Get(41682), StringPool.Get(41693));
                        html = html.Replace(StringPool.Get(41696), StringPool.Get(41707));
                        // The output here is the marker the guard above looks for. A second call
                        // on the same body would take this branch again even if the original
                        // marker had been rewritten away.
                        html = html.Replace(StringPool.Get(41710), StringPool.Get(34712));
                        html = html.Replace(StringPool.Get(41721), StringPool.Get(37068));
                        html = html.Replace(StringPool.Get(41732), StringPool.Get(34483));
                        html = html.Replace(StringPool.Get(41743), StringPool.Get(34812));
                        // The output here is the marker the first branch requires. A later call
                        // whose outer test matches would then run the first branch's list.
                        html = html.Replace(StringPool.Get(41754), StringPool.Get(39241));
                        html = html.Replace(StringPool.Get(41765), StringPool.Get(34659));
                        html = html.Replace(StringPool.Get(41776), StringPool.Get(41787));
                        html = html.Replace(StringPool.Get(41790), StringPool.Get(41801));
                        html = html.Replace(StringPool.Get(41804), StringPool.Get(41815));
                        html = html.Replace(StringPool.Get(41818), "");
                        html = html.Replace(StringPool.Get(41829), StringPool.Get(41840));
                        html = html.Replace(StringPool.Get(41843), StringPool.Get(41854));
                        html = html.Replace(StringPool.Get(41857), StringPool.Get(39779));
                        html = html.Replace(StringPool.Get(41868), StringPool.Get(41879));
                        html = html.Replace(StringPool.Get(41882), StringPool.Get(41893));
                        html = html.Replace(StringPool.Get(41896), StringPool.Get(41907));
                        html = html.Replace(StringPool.Get(41910), StringPool.Get(41921));
                        html = html.Replace(StringPool.Get(41924), StringPool.Get(41935));
                        html = html.Replace(StringPool.Get(41938), StringPool.Get(39971));
                        // This repeats an earlier replacement with the same search and replacement
                        // strings. It catches any occurrences that the steps in between have
                        // created since the first pass.
                        html = html.Replace(StringPool.Get(41112), StringPool.Get(40480));
                        html = html.Replace(StringPool.Get(41949), StringPool.Get(41960));
                        html = html.Replace(StringPool.Get(41963), StringPool.Get(41974));
                        html = html.Replace(StringPool.Get(41977), StringPool.Get(41988));
                        html = html.Replace(StringPool.Get(41991), StringPool.Get(42002));
                        html = html.Replace(StringPool.Get(42005), StringPool.Get(42016));
                        html = html.Replace(StringPool.Get(42019), StringPool.Get(42030));
                        html = html.Replace(StringPool.Get(42033), StringPool.Get(42044));
                        html = html.Replace(StringPool.Get(42047), StringPool.Get(42058));
                        html = html.Replace(StringPool.Get(42061), StringPool.Get(42072));
                        html = html.Replace(StringPool.Get(42075), StringPool.Get(42086));
                        html = html.Replace(StringPool.Get(42089), StringPool.Get(40224));
                        html = html.Replace(StringPool.Get(42100), StringPool.Get(42111));
                        // This repeats an earlier replacement so that occurrences produced by the
                        // intervening steps are rewritten too. Moving it earlier would leave those
                        // occurrences unchanged.
                        html = html.Replace(StringPool.Get(41829), StringPool.Get(41840));
                    }
                }
            }
            catch
            {
                // ignored
            }

        }
    }
}
