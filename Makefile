MCS = mcs -t:library -r:System.Web,System.Data,System.Configuration,Mono.Data.Sqlite -out:src/bin/
SERVE = fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 & m=$$!; nginx -c $(CURDIR)/nginx.conf

all: src/App_Data/data.db
	mkdir -p src/bin
	$(MCS)Library.dll Library/Library.cs
	$(MCS)Telerik.Web.UI.dll stubs/Telerik.Web.UI.cs
	$(MCS)SignIn.dll -r:src/bin/Library.dll stubs/SignIn.cs

src/App_Data/data.db:
	sqlite3 $@ < src/App_Data/schema.sql

run: all
	$(SERVE)

test: all
	$(SERVE) & n=$$!; sh tests/branch_page.sh; r=$$?; kill $$m $$n; exit $$r
