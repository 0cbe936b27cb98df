site=http://127.0.0.1:8080
passed=0 failed=0
check() { echo "$page" | grep -q -- "$2"; [ $? = $1 ] && passed=$((passed+1)) || { failed=$((failed+1)); echo "FAILED: $*"; }; }
field() { echo "$page" | sed -n "s/.*\"$1\" value=\"\([^\"]*\).*/\1/p"; }
sign_in() { page=$(curl -sLb jar -c jar "$site/SignIn.axd?IsAdmin=$1"); }
delete() { page=$(curl -sb jar $site/BranchMaster.aspx --data-urlencode "__VIEWSTATE=$(field __VIEWSTATE)" \
    --data-urlencode "__EVENTVALIDATION=$(field __EVENTVALIDATION)" -d 'Grid_Branch$7$DeleteButton.x=1&Grid_Branch$7$DeleteButton.y=1'); }
until curl -sf $site/SignIn.axd > /dev/null; do sleep 1; done
sqlite3 src/App_Data/data.db "DELETE FROM Branch; INSERT INTO Branch VALUES (7, 'North'), (9, 'South')"

sign_in true
check 0 "ShowEditForm(&#39;9&#39;,&#39;1&#39;)"; check 0 "Add new record"
admin=$page

sign_in false
check 0 North; check 1 EditLink; check 1 DeleteButton; check 1 "Add new record"
page=$admin; delete; check 0 North
page=$(curl -s $site/BranchMaster.aspx); check 0 North

sign_in true; delete
check 0 "deleted Successfully. <img src=\"Images//success.png"; check 0 South; check 1 North

rm jar
echo "$passed passed, $failed failed"
[ $failed = 0 ]
