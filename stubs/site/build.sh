#!/bin/bash
# Builds the generated part of the stand-in of the maker's web site (stubs/site): the resource package the Download
# Center offers, download/files/YLT.exe (the installer stand-in download/Setup.cs, built with mcs, carrying YLT.bix built
# with sqlite3 from download/YLT.sql, as data/install.sh builds the sample data), and the community page of each book,
# community/<Book>.htm (the community strip opens BibleCommunityBaseUrl + a book name + ".htm"). Re-runnable; start.sh runs it.
set -euo pipefail
SITE=$(cd "$(dirname "$0")" && pwd)
command -v sqlite3 >/dev/null || { echo "$0: sqlite3 is needed (apt-get install sqlite3)" >&2; exit 1; }
command -v mcs >/dev/null || { echo "$0: mcs is needed (apt-get install mono-devel)" >&2; exit 1; }

# The resource package: an installer that writes the YLT.bix it carries into the data folder's bibles/ when run.
work=$(mktemp -d)
trap 'rm -rf "$work"' EXIT
mkdir -p "$SITE/download/files"
sqlite3 -bail "$work/YLT.bix" < "$SITE/download/YLT.sql"
mcs -nologo -out:"$work/YLT.exe" -resource:"$work/YLT.bix",YLT.bix "$SITE/download/Setup.cs"
mv -f "$work/YLT.exe" "$SITE/download/files/YLT.exe"

# The community pages: one per book of the English book names (BookNames.English), spaces as underscores.
python3 - "$SITE/community" <<'PY'
import html, os, sys

folder = sys.argv[1]
os.makedirs(folder, exist_ok=True)
books = ("Genesis,Exodus,Leviticus,Numbers,Deuteronomy,Joshua,Judges,Ruth,I Samuel,II Samuel,I Kings,II Kings,"
         "I Chronicles,II Chronicles,Ezra,Nehemiah,Esther,Job,Psalm,Proverbs,Ecclesiastes,Song of Solomon,Isaiah,"
         "Jeremiah,Lamentations,Ezekiel,Daniel,Hosea,Joel,Amos,Obadiah,Jonah,Micah,Nahum,Habakkuk,Zephaniah,Haggai,"
         "Zechariah,Malachi,Matthew,Mark,Luke,John,Acts,Romans,I Corinthians,II Corinthians,Galatians,Ephesians,"
         "Philippians,Colossians,I Thessalonians,II Thessalonians,I Timothy,II Timothy,Titus,Philemon,Hebrews,James,"
         "I Peter,II Peter,I John,II John,III John,Jude,Revelation").split(",")
# The ads: the click address of the ad service (googleads/aclk.htm, as the code expects of it) names the advertiser's
# page in adurl; the program opens that page in its Community tab.
ads = [("Holy Land Tours", "holyland-tours.htm"), ("A Bible Atlas", "bible-atlas.htm"), ("A Study Bible", "study-bible.htm")]
site = "http://localhost:8765/"
for i, book in enumerate(books):
    name = book.replace(" ", "_")
    following = books[(i + 1) % len(books)]
    ad_title, ad_page = ads[i % len(ads)]
    click = site + "googleads/aclk.htm?sa=L&adurl=" + site + "ads/" + ad_page + "&nm=" + str(i + 1)
    page = ("<html><head><title>{b} - Bible Community</title></head><body>\n"
            "<p><b>Bible Community: {b}.</b> Readers' notes and questions on {b}. "
            "Next: <a href=\"{site}community/{n}.htm\">{f}</a>. "
            "Sponsored: <a href=\"{c}\">{a}</a></p>\n"
            "</body></html>\n").format(b=html.escape(book), n=following.replace(" ", "_"), f=html.escape(following),
                                       site=site, c=html.escape(click), a=html.escape(ad_title))
    with open(os.path.join(folder, name + ".htm"), "w") as out:
        out.write(page)
PY
