#!/usr/bin/env bash
# Builds and starts the whole site on 127.0.0.1, or stops it:
#   bash site.sh start   build, then the SQL Server stand-in (a new database from db/*.sql), a mail
#                        server, fastcgi-mono-server4 and nginx; prints the URL
#   bash site.sh stop
# RUN_DIR (default .run) holds the database, logs and pids.
set -euo pipefail
cd "$(dirname "$0")"
top=$(pwd)
run=${RUN_DIR:-$top/.run}
web=$top/Solrizo.DravoLia.Web/src/Solrizo/DravoLia/Web
WEB_PORT=8080 SQL_PORT=14330 FCGI_PORT=9000 SMTP_PORT=2525

stop() {
	[ -f "$run/nginx.conf" ] && nginx -p "$run" -c "$run/nginx.conf" -s stop 2>/dev/null || true
	for p in "$run"/*.pid; do
		[ -f "$p" ] && kill "$(cat "$p")" 2>/dev/null || true
		rm -f "$p"
	done
}

wait_for() { # url, what
	for i in $(seq 1 120); do
		if curl -sf -o /dev/null "$1"; then return 0; fi
		sleep 1
	done
	echo "$2 did not start; see $run" >&2
	stop
	exit 1
}

start() {
	stop
	dotnet build -v q -nologo DravoLia.slnx
	mkdir -p "$run"
	# the forum admin's image and attachment folders (manage/AdminImage saves into them; runtime data, not in git)
	mkdir -p Solrizo.DravoLia.Web/src/BbsNet/JianImages/{BBSMainType,AboutNews,ProdClass,ProdList,NewsClass,AboutNewsFile,ProdListFile,WinpopFile}
	rm -f "$run/dravolia.db"*
	dotnet stubs/sqlserver/bin/Debug/sqlserver.dll $SQL_PORT "$run/dravolia.db" db/schema.sql db/seed.sql \
		> "$run/sqlserver.log" 2>&1 & echo $! > "$run/sqlserver.pid"
	/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:$SMTP_PORT > "$run/smtp.log" 2>&1 & echo $! > "$run/smtp.pid"
	MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$web" /socket=tcp:127.0.0.1:$FCGI_PORT \
		> "$run/fastcgi.log" 2>&1 & echo $! > "$run/fastcgi.pid"
	cat > "$run/nginx.conf" <<CONF
pid $run/nginx.pid;
error_log $run/nginx.log;
events {}
http {
	access_log off;
	# the pages are utf-8 (web.config), which Mono doesn't say; the built static pages say gb2312 themselves
	map \$uri \$page_charset {
		~\.aspx\$ utf-8;
		default "";
	}
	charset \$page_charset;
	client_body_temp_path $run/tmp;
	client_max_body_size 20m;
	server {
		listen 127.0.0.1:$WEB_PORT;
		location / {
			include /etc/nginx/fastcgi_params;
			fastcgi_param PATH_INFO "";
			fastcgi_param SCRIPT_FILENAME $web\$fastcgi_script_name;
			fastcgi_pass 127.0.0.1:$FCGI_PORT;
		}
	}
}
CONF
	mkdir -p "$run/tmp"
	nginx -p "$run" -c "$run/nginx.conf"
	wait_for "http://127.0.0.1:$WEB_PORT/member/loginp.aspx" "the site"
	echo "http://127.0.0.1:$WEB_PORT/"
}

case "${1:-}" in
	start) start ;;
	stop) stop ;;
	*) echo "usage: bash site.sh start|stop" >&2; exit 2 ;;
esac
