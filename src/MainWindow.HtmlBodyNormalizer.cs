/*
 * Rewrites an HTML string in place by running it through one of two fixed lists of literal
 * substitutions, with every search and replacement text fetched from StringTable by numeric key.
 * NormalizeHtmlBody first checks for marker strings to pick a list, then chains String.Replace
 * calls so each step sees the output of the step before it and writes straight back into the
 * caller's variable. Any exception is swallowed, so the caller gets back either the untouched
 * input or whatever the substitutions had produced up to the step that failed.
 */
using System;

namespace WelneLix
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes the HTML by ref and overwrites it after every substitution instead of returning a
        /// result, so callers must pass a variable and see partial changes even if a later step
        /// throws. A null input makes the first IndexOf throw, the catch swallows it, and html
        /// stays null.
        /// </summary>
        private void NormalizeHtmlBody(ref string html)
        {
            // The try wraps the whole body, so a failing lookup ends the pass quietly instead of
            // propagating out of the form. So does a Replace given a null or empty search string,
            // which String.Replace rejects with an exception.
            try
            {
                // Picks the branch. The first list runs only when either of these two markers
                // appears anywhere, compared with OrdinalIgnoreCase, so letter case in the input
                // does not matter for this test. When neither is found, control moves to the else
                // branch, which has its own marker test.
                if (html.IndexOf(StringTable.Get(39209), 0, StringComparison.OrdinalIgnoreCase) >= 0 || html.IndexOf(StringTable.Get(39230), 0, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // A second, narrower gate. This IndexOf overload compares culture-sensitively
                    // and case-sensitively, unlike the test above. If the outer markers are
                    // present but this one is not, nothing changes at all, and the else branch is
                    // not tried because the choice between branches is already made.
                    if (html.IndexOf(StringTable.Get(39241), 0) >= 0)
                    {
                        // From here each Replace is ordinal and case-sensitive, replaces every
                        // occurrence and returns a new string, and an empty replacement deletes
                        // the match. Order matters: a later search text can match characters an
                        // earlier replacement inserted, so reordering steps can change the output.
                        html = html.Replace(StringTable.Get(39244), "");
                        html = html.Replace(StringTable.Get(39257), StringTable.Get(39270));
                        html = html.Replace(StringTable.Get(39273), StringTable.Get(39286));
                        html = html.Replace(StringTable.Get(39289), StringTable.Get(39302));
                        html = html.Replace(StringTable.Get(39305), StringTable.Get(39318));
                        html = html.Replace(StringTable.Get(39321), StringTable.Get(39334));
                        html = html.Replace(StringTable.Get(39337), StringTable.Get(39350));
                        html = html.Replace(StringTable.Get(39353), StringTable.Get(39366));
                        html = html.Replace(StringTable.Get(39369), StringTable.Get(39382));
                        html = html.Replace(StringTable.Get(39385), StringTable.Get(39398));
                        html = html.Replace(StringTable.Get(39401), StringTable.Get(39414));
                        html = html.Replace(StringTable.Get(39417), StringTable.Get(39430));
                        html = html.Replace(StringTable.Get(39433), StringTable.Get(39446));
                        // A deletion in the middle of the list. The matched text is gone before
                        // the remaining substitutions run, so later search strings see its former
                        // neighbours joined together.
                        html = html.Replace(StringTable.Get(39449), "");
                        html = html.Replace(StringTable.Get(39462), StringTable.Get(39475));
                        html = html.Replace(StringTable.Get(39478), StringTable.Get(39491));
                        html = html.Replace(StringTable.Get(39494), StringTable.Get(39507));
                        html = html.Replace(StringTable.Get(39510), StringTable.Get(39523));
                        html = html.Replace(StringTable.Get(39526), StringTable.Get(39539));
                        html = html.Replace(StringTable.Get(39542), StringTable.Get(39555));
                        html = html.Replace(StringTable.Get(39558), StringTable.Get(39571));
                        html = html.Replace(StringTable.Get(39574), StringTable.Get(39587));
                        html = html.Replace(StringTable.Get(39590), StringTable.Get(39603));
                        html = html.Replace(StringTable.Get(39606), StringTable.Get(39619));
                        html = html.Replace(StringTable.Get(39622), StringTable.Get(39635));
                        html = html.Replace(StringTable.Get(39638), StringTable.Get(39651));
                        html = html.Replace(StringTable.Get(39654), StringTable.Get(39667));
                        html = html.Replace(StringTable.Get(39670), StringTable.Get(39683));
                        html = html.Replace(StringTable.Get(39686), StringTable.Get(39699));
                        html = html.Replace(StringTable.Get(39702), StringTable.Get(39715));
                        html = html.Replace(StringTable.Get(39718), StringTable.Get(39731));
                        html = html.Replace(StringTable.Get(39734), StringTable.Get(39747));
                        html = html.Replace(StringTable.Get(39750), StringTable.Get(39763));
                        html = html.Replace(StringTable.Get(39766), StringTable.Get(39779));
                        html = html.Replace(StringTable.Get(39782), StringTable.Get(39795));
                        html = html.Replace(StringTable.Get(39798), StringTable.Get(39811));
                        html = html.Replace(StringTable.Get(39814), StringTable.Get(39827));
                        html = html.Replace(StringTable.Get(39830), StringTable.Get(39843));
                        html = html.Replace(StringTable.Get(39846), StringTable.Get(39859));
                        html = html.Replace(StringTable.Get(39862), StringTable.Get(39875));
                        html = html.Replace(StringTable.Get(39878), StringTable.Get(39891));
                        html = html.Replace(StringTable.Get(39894), StringTable.Get(39907));
                        html = html.Replace(StringTable.Get(39910), StringTable.Get(39923));
                        html = html.Replace(StringTable.Get(39926), StringTable.Get(39939));
                        // Each assignment replaces html before the next step begins. If any step
                        // throws, the caller keeps the text with every preceding step applied and
                        // none of the following ones.
                        html = html.Replace(StringTable.Get(39942), StringTable.Get(39955));
                        html = html.Replace(StringTable.Get(39958), StringTable.Get(39971));
                        html = html.Replace(StringTable.Get(39974), StringTable.Get(39987));
                        html = html.Replace(StringTable.Get(39990), StringTable.Get(40003));
                        html = html.Replace(StringTable.Get(40006), StringTable.Get(40019));
                        html = html.Replace(StringTable.Get(40022), StringTable.Get(40035));
                        html = html.Replace(StringTable.Get(40038), StringTable.Get(40051));
                        html = html.Replace(StringTable.Get(40054), StringTable.Get(40067));
                        html = html.Replace(StringTable.Get(40070), StringTable.Get(40083));
                        html = html.Replace(StringTable.Get(40086), StringTable.Get(40099));
                        html = html.Replace(StringTable.Get(40102), StringTable.Get(40115));
                        // Another deletion. Removing this text here rather than at the end changes
                        // which adjacent characters the later search strings can match.
                        html = html.Replace(StringTable.Get(40118), "");
                        html = html.Replace(StringTable.Get(40131), StringTable.Get(40144));
                        html = html.Replace(StringTable.Get(40147), StringTable.Get(40160));
                        html = html.Replace(StringTable.Get(40163), StringTable.Get(40176));
                        html = html.Replace(StringTable.Get(40179), StringTable.Get(40192));
                        html = html.Replace(StringTable.Get(40195), StringTable.Get(40208));
                        html = html.Replace(StringTable.Get(40211), StringTable.Get(40224));
                        html = html.Replace(StringTable.Get(40227), StringTable.Get(40240));
                        html = html.Replace(StringTable.Get(40243), StringTable.Get(40256));
                        html = html.Replace(StringTable.Get(40259), StringTable.Get(40272));
                        html = html.Replace(StringTable.Get(40275), StringTable.Get(40288));
                        html = html.Replace(StringTable.Get(40291), StringTable.Get(40304));
                        html = html.Replace(StringTable.Get(40307), StringTable.Get(40320));
                        html = html.Replace(StringTable.Get(40323), StringTable.Get(40336));
                        html = html.Replace(StringTable.Get(40339), StringTable.Get(40352));
                        html = html.Replace(StringTable.Get(40355), StringTable.Get(40368));
                        html = html.Replace(StringTable.Get(40371), StringTable.Get(40384));
                        html = html.Replace(StringTable.Get(40387), StringTable.Get(40400));
                        html = html.Replace(StringTable.Get(40403), StringTable.Get(40416));
                        html = html.Replace(StringTable.Get(40419), StringTable.Get(40432));
                        html = html.Replace(StringTable.Get(40435), StringTable.Get(40448));
                        html = html.Replace(StringTable.Get(40451), StringTable.Get(40464));
                        html = html.Replace(StringTable.Get(40467), StringTable.Get(40480));
                        html = html.Replace(StringTable.Get(40483), StringTable.Get(40496));
                        html = html.Replace(StringTable.Get(40499), StringTable.Get(40512));
                        html = html.Replace(StringTable.Get(40515), StringTable.Get(40528));
                        html = html.Replace(StringTable.Get(40531), StringTable.Get(40544));
                        html = html.Replace(StringTable.Get(40547), StringTable.Get(40560));
                        html = html.Replace(StringTable.Get(40563), StringTable.Get(40576));
                        html = html.Replace(StringTable.Get(40579), StringTable.Get(40592));
                        html = html.Replace(StringTable.Get(40595), StringTable.Get(40608));
                        html = html.Replace(StringTable.Get(40611), StringTable.Get(40624));
                        html = html.Replace(StringTable.Get(40627), StringTable.Get(40640));
                        html = html.Replace(StringTable.Get(40643), StringTable.Get(40656));
                        html = html.Replace(StringTable.Get(40659), StringTable.Get(40672));
                        html = html.Replace(StringTable.Get(40675), StringTable.Get(40688));
                        html = html.Replace(StringTable.Get(40691), StringTable.Get(40704));
                        html = html.Replace(StringTable.Get(40707), StringTable.Get(40720));
                        html = html.Replace(StringTable.Get(40723), StringTable.Get(40736));
                        html = html.Replace(StringTable.Get(40739), StringTable.Get(40752));
                        html = html.Replace(StringTable.Get(40755), StringTable.Get(40768));
                        html = html.Replace(StringTable.Get(40771), StringTable.Get(40790));
                        // These two deletions run just before the final step. Key 40812, removed
                        // by the second of them, is the same text the else-branch list inserts as
                        // a replacement in two places.
                        html = html.Replace(StringTable.Get(40793), "");
                        html = html.Replace(StringTable.Get(40812), "");
                        // Last step of the first list, matched against the fully rewritten text
                        // after all deletions. Its search key 5576 is also a replacement value in
                        // the else-branch list.
                        html = html.Replace(StringTable.Get(5576), StringTable.Get(28529));
                    }
                }
                else
                {
                    // Else-branch gate, culture-sensitive and case-sensitive like the inner test
                    // above. If this marker is also absent, the method returns with html
                    // unchanged.
                    if (html.IndexOf(StringTable.Get(34712), 0) >= 0)
                    {
                        // This list maps its own search keys onto many of the replacement keys the
                        // first list uses (40035, 40051, 40067 and onward), so both branches emit
                        // the same target texts from different source texts. Steps still run
                        // strictly in sequence, each seeing all earlier results.
                        html = html.Replace(StringTable.Get(40815), StringTable.Get(40812));
                        html = html.Replace(StringTable.Get(40826), StringTable.Get(40035));
                        html = html.Replace(StringTable.Get(40837), StringTable.Get(40051));
                        html = html.Replace(StringTable.Get(40848), StringTable.Get(40067));
                        html = html.Replace(StringTable.Get(40859), StringTable.Get(40083));
                        html = html.Replace(StringTable.Get(40870), StringTable.Get(40099));
                        html = html.Replace(StringTable.Get(40881), StringTable.Get(40115));
                        html = html.Replace(StringTable.Get(40892), StringTable.Get(40144));
                        html = html.Replace(StringTable.Get(40903), StringTable.Get(40160));
                        html = html.Replace(StringTable.Get(40914), StringTable.Get(40176));
                        html = html.Replace(StringTable.Get(40925), StringTable.Get(40192));
                        html = html.Replace(StringTable.Get(40936), StringTable.Get(40208));
                        // Deletions are interleaved with rewrites here. As in the first list,
                        // where each deletion sits decides what neighbouring text the later search
                        // strings can match.
                        html = html.Replace(StringTable.Get(40947), "");
                        html = html.Replace(StringTable.Get(40958), StringTable.Get(40272));
                        html = html.Replace(StringTable.Get(40969), StringTable.Get(40288));
                        html = html.Replace(StringTable.Get(40980), StringTable.Get(40304));
                        html = html.Replace(StringTable.Get(40991), StringTable.Get(40320));
                        html = html.Replace(StringTable.Get(41002), StringTable.Get(40336));
                        html = html.Replace(StringTable.Get(41013), StringTable.Get(40352));
                        html = html.Replace(StringTable.Get(41024), "");
                        html = html.Replace(StringTable.Get(41035), StringTable.Get(40384));
                        html = html.Replace(StringTable.Get(41046), StringTable.Get(40400));
                        html = html.Replace(StringTable.Get(41057), StringTable.Get(39907));
                        // Because the replacement keys are shared with the first list, editing one
                        // of those StringTable entries changes what both branches produce, not
                        // just this one.
                        html = html.Replace(StringTable.Get(41068), StringTable.Get(40416));
                        html = html.Replace(StringTable.Get(41079), StringTable.Get(40432));
                        html = html.Replace(StringTable.Get(41090), StringTable.Get(40448));
                        html = html.Replace(StringTable.Get(41101), StringTable.Get(40464));
                        html = html.Replace(StringTable.Get(41112), StringTable.Get(40480));
                        html = html.Replace(StringTable.Get(41123), StringTable.Get(40496));
                        html = html.Replace(StringTable.Get(41134), StringTable.Get(40512));
                        // Maps to key 40812, the same target as the first step of this list, so
                        // two different sources end up as one output.
                        html = html.Replace(StringTable.Get(41145), StringTable.Get(40812));
                        html = html.Replace(StringTable.Get(41156), StringTable.Get(40544));
                        html = html.Replace(StringTable.Get(41167), StringTable.Get(40560));
                        html = html.Replace(StringTable.Get(41178), StringTable.Get(40576));
                        html = html.Replace(StringTable.Get(41189), StringTable.Get(40592));
                        html = html.Replace(StringTable.Get(41200), StringTable.Get(40608));
                        html = html.Replace(StringTable.Get(41211), StringTable.Get(40624));
                        html = html.Replace(StringTable.Get(41222), "");
                        html = html.Replace(StringTable.Get(41233), StringTable.Get(40656));
                        html = html.Replace(StringTable.Get(41244), StringTable.Get(40672));
                        html = html.Replace(StringTable.Get(41255), StringTable.Get(40688));
                        html = html.Replace(StringTable.Get(41266), StringTable.Get(40704));
                        html = html.Replace(StringTable.Get(41277), StringTable.Get(40720));
                        html = html.Replace(StringTable.Get(41288), StringTable.Get(40768));
                        // A block of deletions. Each removes every occurrence of its own text, and
                        // a removal can join the surrounding characters into a match for a later
                        // search string in the block, so their order is significant.
                        html = html.Replace(StringTable.Get(41299), "");
                        html = html.Replace(StringTable.Get(41310), "");
                        html = html.Replace(StringTable.Get(41321), "");
                        html = html.Replace(StringTable.Get(41332), "");
                        html = html.Replace(StringTable.Get(41343), "");
                        html = html.Replace(StringTable.Get(41354), "");
                        html = html.Replace(StringTable.Get(41365), "");
                        html = html.Replace(StringTable.Get(41376), StringTable.Get(39414));
                        html = html.Replace(StringTable.Get(41387), "");
                        html = html.Replace(StringTable.Get(41398), "");
                        // The replacement key 14436 lies outside the ranges used by the other
                        // steps. Its text, like every value here, comes only from StringTable.
                        html = html.Replace(StringTable.Get(41409), StringTable.Get(14436));
                        html = html.Replace(StringTable.Get(41420), "");
                        html = html.Replace(StringTable.Get(41431), "");
                        html = html.Replace(StringTable.Get(41442), "");
                        html = html.Replace(StringTable.Get(41453), "");
                        html = html.Replace(StringTable.Get(41464), "");
                        html = html.Replace(StringTable.Get(41475), "");
                        html = html.Replace(StringTable.Get(41486), "");
                        html = html.Replace(StringTable.Get(41497), "");
                        html = html.Replace(StringTable.Get(41508), "");
                        // Replacement key 39667 is also a first-list output, as is 39414 a little
                        // earlier. These shared outputs tie the two branches together.
                        html = html.Replace(StringTable.Get(41519), StringTable.Get(39667));
                        html = html.Replace(StringTable.Get(41530), "");
                        html = html.Replace(StringTable.Get(41541), "");
                        html = html.Replace(StringTable.Get(41552), "");
                        // From here on, many replacement keys fall outside the first list's
                        // outputs, and some of them are keys this method uses elsewhere as markers
                        // or search texts.
                        html = html.Replace(StringTable.Get(41563), StringTable.Get(41574));
                        html = html.Replace(StringTable.Get(41577), StringTable.Get(5617));
                        html = html.Replace(StringTable.Get(41588), StringTable.Get(41599));
                        html = html.Replace(StringTable.Get(41602), StringTable.Get(41613));
                        // Writes key 5576, the search text of the first list's final step.
                        html = html.Replace(StringTable.Get(41616), StringTable.Get(5576));
                        html = html.Replace(StringTable.Get(41627), StringTable.Get(41638));
                        html = html.Replace(StringTable.Get(41643), StringTable.Get(41654));
                        html = html.Replace(StringTable.Get(41657), StringTable.Get(34480));
                        html = html.Replace(StringTable.Get(41668), StringTable.Get(41679));
                        html = html.Replace(StringTable.Get(41682), StringTable.Get(41693));
                        html = html.Replace(StringTable.Get(41696), StringTable.Get(41707));
                        // The replacement here is the marker tested by the else-branch gate. The
                        // branch has already been chosen, so the method does not switch lists
                        // during this call, but a later call on the result sees that marker.
                        html = html.Replace(StringTable.Get(41710), StringTable.Get(34712));
                        html = html.Replace(StringTable.Get(41721), StringTable.Get(37068));
                        html = html.Replace(StringTable.Get(41732), StringTable.Get(34483));
                        html = html.Replace(StringTable.Get(41743), StringTable.Get(34812));
                        // Writes key 39241, the first list's inner gate marker. Whether a later
                        // call on the result takes the first branch still depends on the two outer
                        // markers.
                        html = html.Replace(StringTable.Get(41754), StringTable.Get(39241));
                        html = html.Replace(StringTable.Get(41765), StringTable.Get(34659));
                        html = html.Replace(StringTable.Get(41776), StringTable.Get(41787));
                        html = html.Replace(StringTable.Get(41790), StringTable.Get(41801));
                        html = html.Replace(StringTable.Get(41804), StringTable.Get(41815));
                        html = html.Replace(StringTable.Get(41818), "");
                        html = html.Replace(StringTable.Get(41829), StringTable.Get(41840));
                        html = html.Replace(StringTable.Get(41843), StringTable.Get(41854));
                        // Reuses first-list replacement keys again (39779 here, 39971 further
                        // down), so more of this branch's output converges on the same texts.
                        html = html.Replace(StringTable.Get(41857), StringTable.Get(39779));
                        html = html.Replace(StringTable.Get(41868), StringTable.Get(41879));
                        html = html.Replace(StringTable.Get(41882), StringTable.Get(41893));
                        html = html.Replace(StringTable.Get(41896), StringTable.Get(41907));
                        html = html.Replace(StringTable.Get(41910), StringTable.Get(41921));
                        html = html.Replace(StringTable.Get(41924), StringTable.Get(41935));
                        html = html.Replace(StringTable.Get(41938), StringTable.Get(39971));
                        // Repeats a search and replacement pair applied earlier in this list. It
                        // acts on the text as it stands after all the intervening steps, so it
                        // picks up any matches those steps produced.
                        html = html.Replace(StringTable.Get(41112), StringTable.Get(40480));
                        html = html.Replace(StringTable.Get(41949), StringTable.Get(41960));
                        html = html.Replace(StringTable.Get(41963), StringTable.Get(41974));
                        html = html.Replace(StringTable.Get(41977), StringTable.Get(41988));
                        html = html.Replace(StringTable.Get(41991), StringTable.Get(42002));
                        html = html.Replace(StringTable.Get(42005), StringTable.Get(42016));
                        html = html.Replace(StringTable.Get(42019), StringTable.Get(42030));
                        html = html.Replace(StringTable.Get(42033), StringTable.Get(42044));
                        html = html.Replace(StringTable.Get(42047), StringTable.Get(42058));
                        html = html.Replace(StringTable.Get(42061), StringTable.Get(42072));
                        html = html.Replace(StringTable.Get(42075), StringTable.Get(42086));
                        // Writes key 40224, which is also an output of the first list.
                        html = html.Replace(StringTable.Get(42089), StringTable.Get(40224));
                        html = html.Replace(StringTable.Get(42100), StringTable.Get(42111));
                        // The final step repeats an earlier pair of this list, sweeping up any
                        // matches the steps after its first run produced. After it the method
                        // returns normally, and the catch below is the only other way out.
                        html = html.Replace(StringTable.Get(41829), StringTable.Get(41840));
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
