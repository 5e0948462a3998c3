/*
 * Rewrites an HTML mail body in place with a long, fixed chain of literal text substitutions,
 * taking every search and replacement string from StringTable by numeric id. The method picks one
 * of two separate substitution sets. The first runs when either of two markers occurs, matched
 * case-insensitively, and a third marker is also present. The second runs only when neither of the
 * first two markers occurs and a different marker is found. Each step works on the result of the
 * step before it, so the order of steps is part of the behaviour, and any exception ends the chain
 * silently.
 */
using System;
using System.Windows.Forms;

namespace WelneLix
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Callers pass their own variable, and each assignment below writes straight through the
        /// ref. A body that fails midway therefore keeps every substitution made before the failure
        /// instead of reverting to the input. A null body makes the first IndexOf throw, the
        /// exception is swallowed, and the variable stays null.
        /// </summary>
        private void ReplaceImageSourceWithBase64(ref string emlHtmlBody)
        {
            // The empty catch takes every exception and returns normally. That covers null input,
            // a failing StringTable lookup and an argument Replace rejects. Callers cannot tell a
            // completed rewrite from a partial or skipped one.
            try
            {
                // Both markers are matched with an ordinal, case-insensitive search from position
                // 0. Finding either one commits to this branch, so the else-if branch below is
                // never tried for such a body, even when this branch ends up changing nothing.
                if (emlHtmlBody.IndexOf(StringTable.Get(39209), 0, StringComparison.OrdinalIgnoreCase) >= 0 || emlHtmlBody.IndexOf(StringTable.Get(39230), 0, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // Unlike the outer test, this search uses the overload without a
                    // StringComparison argument, which compares case-sensitively using the current
                    // culture. When an outer marker is present but this one is not, the method
                    // returns with the body untouched.
                    if (emlHtmlBody.IndexOf(StringTable.Get(39241), 0) >= 0)
                    {
                        // Every Replace in this chain is ordinal and case-sensitive and replaces
                        // all occurrences. A body that passed the case-insensitive test above can
                        // still hold the searched text in a different case and be left unchanged
                        // by these steps. A replacement of "" deletes every occurrence.
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39244), "");
                        // Each step sees the output of all earlier steps. Text written here can be
                        // matched by a later search string, and text removed here can no longer be
                        // matched later, so reordering or inserting steps can change the final
                        // body.
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39257), StringTable.Get(39270));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39273), StringTable.Get(39286));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39289), StringTable.Get(39302));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39305), StringTable.Get(39318));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39321), StringTable.Get(39334));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39337), StringTable.Get(39350));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39353), StringTable.Get(39366));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39369), StringTable.Get(39382));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39385), StringTable.Get(39398));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39401), StringTable.Get(39414));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39417), StringTable.Get(39430));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39433), StringTable.Get(39446));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39449), "");
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39462), StringTable.Get(39475));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39478), StringTable.Get(39491));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39494), StringTable.Get(39507));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39510), StringTable.Get(39523));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39526), StringTable.Get(39539));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39542), StringTable.Get(39555));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39558), StringTable.Get(39571));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39574), StringTable.Get(39587));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39590), StringTable.Get(39603));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39606), StringTable.Get(39619));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39622), StringTable.Get(39635));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39638), StringTable.Get(39651));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39654), StringTable.Get(39667));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39670), StringTable.Get(39683));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39686), StringTable.Get(39699));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39702), StringTable.Get(39715));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39718), StringTable.Get(39731));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39734), StringTable.Get(39747));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39750), StringTable.Get(39763));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39766), StringTable.Get(39779));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39782), StringTable.Get(39795));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39798), StringTable.Get(39811));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39814), StringTable.Get(39827));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39830), StringTable.Get(39843));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39846), StringTable.Get(39859));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39862), StringTable.Get(39875));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39878), StringTable.Get(39891));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39894), StringTable.Get(39907));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39910), StringTable.Get(39923));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39926), StringTable.Get(39939));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39942), StringTable.Get(39955));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39958), StringTable.Get(39971));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39974), StringTable.Get(39987));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(39990), StringTable.Get(40003));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40006), StringTable.Get(40019));
                        // From this output onward, most replacement entries written by this branch
                        // are written again by the second branch for different search strings, so
                        // editing one of these table entries changes the result of both branches.
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40022), StringTable.Get(40035));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40038), StringTable.Get(40051));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40054), StringTable.Get(40067));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40070), StringTable.Get(40083));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40086), StringTable.Get(40099));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40102), StringTable.Get(40115));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40118), "");
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40131), StringTable.Get(40144));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40147), StringTable.Get(40160));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40163), StringTable.Get(40176));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40179), StringTable.Get(40192));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40195), StringTable.Get(40208));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40211), StringTable.Get(40224));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40227), StringTable.Get(40240));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40243), StringTable.Get(40256));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40259), StringTable.Get(40272));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40275), StringTable.Get(40288));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40291), StringTable.Get(40304));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40307), StringTable.Get(40320));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40323), StringTable.Get(40336));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40339), StringTable.Get(40352));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40355), StringTable.Get(40368));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40371), StringTable.Get(40384));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40387), StringTable.Get(40400));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40403), StringTable.Get(40416));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40419), StringTable.Get(40432));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40435), StringTable.Get(40448));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40451), StringTable.Get(40464));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40467), StringTable.Get(40480));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40483), StringTable.Get(40496));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40499), StringTable.Get(40512));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40515), StringTable.Get(40528));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40531), StringTable.Get(40544));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40547), StringTable.Get(40560));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40563), StringTable.Get(40576));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40579), StringTable.Get(40592));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40595), StringTable.Get(40608));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40611), StringTable.Get(40624));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40627), StringTable.Get(40640));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40643), StringTable.Get(40656));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40659), StringTable.Get(40672));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40675), StringTable.Get(40688));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40691), StringTable.Get(40704));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40707), StringTable.Get(40720));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40723), StringTable.Get(40736));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40739), StringTable.Get(40752));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40755), StringTable.Get(40768));
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40771), StringTable.Get(40790));
                        // The two final deletions run after all the mapped steps, so they also
                        // remove any occurrence that the earlier steps produced, not only those
                        // present in the input.
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40793), "");
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40812), "");
                        // The last step uses ids far outside the range of the rest of this chain.
                        // Its search entry, 5576, is also written out by the second branch. Here,
                        // any such text, whether in the input or produced above, ends as entry
                        // 28529.
                        emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(5576), StringTable.Get(28529));
                    }
                }
                else if (emlHtmlBody.IndexOf(StringTable.Get(34712), 0) >= 0)
                {
                    // Reached only when neither outer marker occurs and this branch's marker is
                    // found anywhere in the body. The output entry here is the one the first branch
                    // deletes outright. In this branch it is kept as output, and the same entry is
                    // produced again further down.
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40815), StringTable.Get(40812));
                    // Outputs now follow the first branch's later outputs in order. For example,
                    // 40826 becomes 40035 here, the same text the first branch writes for 40022,
                    // so both branches converge on shared replacement text.
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40826), StringTable.Get(40035));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40837), StringTable.Get(40051));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40848), StringTable.Get(40067));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40859), StringTable.Get(40083));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40870), StringTable.Get(40099));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40881), StringTable.Get(40115));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40892), StringTable.Get(40144));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40903), StringTable.Get(40160));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40914), StringTable.Get(40176));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40925), StringTable.Get(40192));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40936), StringTable.Get(40208));
                    // Deletions are mixed in among the mapped steps. Once a piece is deleted, no
                    // later search string that spanned it can match, and text on either side of it
                    // becomes adjacent for the steps that follow.
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40947), "");
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40958), StringTable.Get(40272));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40969), StringTable.Get(40288));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40980), StringTable.Get(40304));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(40991), StringTable.Get(40320));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41002), StringTable.Get(40336));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41013), StringTable.Get(40352));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41024), "");
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41035), StringTable.Get(40384));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41046), StringTable.Get(40400));
                    // Unlike its neighbours, which track the first branch's later outputs, this
                    // step writes 39907, an output from the earlier part of the first branch's
                    // list.
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41057), StringTable.Get(39907));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41068), StringTable.Get(40416));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41079), StringTable.Get(40432));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41090), StringTable.Get(40448));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41101), StringTable.Get(40464));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41112), StringTable.Get(40480));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41123), StringTable.Get(40496));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41134), StringTable.Get(40512));
                    // No later step in this branch searches for the entry written here, so every
                    // occurrence produced by this step and by the first step stays in the result.
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41145), StringTable.Get(40812));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41156), StringTable.Get(40544));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41167), StringTable.Get(40560));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41178), StringTable.Get(40576));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41189), StringTable.Get(40592));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41200), StringTable.Get(40608));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41211), StringTable.Get(40624));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41222), "");
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41233), StringTable.Get(40656));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41244), StringTable.Get(40672));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41255), StringTable.Get(40688));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41266), StringTable.Get(40704));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41277), StringTable.Get(40720));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41288), StringTable.Get(40768));
                    // This starts a run of deletions. Their order among themselves matters only
                    // where removing one can create, break or overlap a match of another.
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41299), "");
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41310), "");
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41321), "");
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41332), "");
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41343), "");
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41354), "");
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41365), "");
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41376), StringTable.Get(39414));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41387), "");
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41398), "");
                    // Output 14436 lies well outside the id range used by the search strings of
                    // either branch, as do several outputs further down such as 5617 and 34480.
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41409), StringTable.Get(14436));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41420), "");
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41431), "");
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41442), "");
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41453), "");
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41464), "");
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41475), "");
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41486), "");
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41497), "");
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41508), "");
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41519), StringTable.Get(39667));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41530), "");
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41541), "");
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41552), "");
                    // From here to the end, most outputs are not among the first branch's outputs.
                    // Exceptions such as 39779, 39971 and 40224 still map onto text the first
                    // branch also writes.
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41563), StringTable.Get(41574));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41577), StringTable.Get(5617));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41588), StringTable.Get(41599));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41602), StringTable.Get(41613));
                    // This writes entry 5576, the search string of the first branch's final step.
                    // Nothing later in this branch rewrites it, so text produced here stays as
                    // entry 5576.
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41616), StringTable.Get(5576));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41627), StringTable.Get(41638));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41643), StringTable.Get(41654));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41657), StringTable.Get(34480));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41668), StringTable.Get(41679));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41682), StringTable.Get(41693));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41696), StringTable.Get(41707));
                    // The output is this branch's own marker, 34712. The marker test ran once
                    // before the chain, so new occurrences created here do not start another pass
                    // within this call.
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41710), StringTable.Get(34712));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41721), StringTable.Get(37068));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41732), StringTable.Get(34483));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41743), StringTable.Get(34812));
                    // The output is 39241, the marker the first branch requires. The branch choice
                    // was made once at the start, so within this call the body cannot switch to
                    // the first branch.
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41754), StringTable.Get(39241));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41765), StringTable.Get(34659));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41776), StringTable.Get(41787));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41790), StringTable.Get(41801));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41804), StringTable.Get(41815));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41818), "");
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41829), StringTable.Get(41840));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41843), StringTable.Get(41854));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41857), StringTable.Get(39779));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41868), StringTable.Get(41879));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41882), StringTable.Get(41893));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41896), StringTable.Get(41907));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41910), StringTable.Get(41921));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41924), StringTable.Get(41935));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41938), StringTable.Get(39971));
                    // This repeats the mapping made earlier in this branch for entry 41112. The
                    // earlier pass handled occurrences present at that point. This one also
                    // catches occurrences that the steps in between produced, for example by
                    // deleting text that separated the pieces of the search string.
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41112), StringTable.Get(40480));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41949), StringTable.Get(41960));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41963), StringTable.Get(41974));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41977), StringTable.Get(41988));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41991), StringTable.Get(42002));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(42005), StringTable.Get(42016));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(42019), StringTable.Get(42030));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(42033), StringTable.Get(42044));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(42047), StringTable.Get(42058));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(42061), StringTable.Get(42072));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(42075), StringTable.Get(42086));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(42089), StringTable.Get(40224));
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(42100), StringTable.Get(42111));
                    // This repeats the earlier mapping for entry 41829, so occurrences created by
                    // the intervening steps are also rewritten. As the final step, its output is
                    // not searched again.
                    emlHtmlBody = emlHtmlBody.Replace(StringTable.Get(41829), StringTable.Get(41840));
                }
            }
            catch
            {
            }
        }
    }
}
