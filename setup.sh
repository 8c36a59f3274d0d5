#!/usr/bin/env bash
# Sets up this machine to build, run and test CR_Print (Debian 12, as root). Safe to run again.
set -e
cd "$(dirname "$0")"

export DEBIAN_FRONTEND=noninteractive
pkgs="mono-devel libgdiplus xvfb xauth xdotool fonts-tlwg-garuda-ttf cups printer-driver-cups-pdf postgresql unixodbc odbc-postgresql"
if ! dpkg -s $pkgs >/dev/null 2>&1; then
	apt-get update
	apt-get install -y --no-install-recommends $pkgs
fi

# Printers: two CUPS queues, PDF the default; Papers has paper names with "×" and "*".
# Ask the scheduler itself: a cupsd killed with an earlier session may stay a zombie that no one answers for.
running() { lpstat -r 2>/dev/null | grep -q "scheduler is running"; }
running || cupsd
for i in $(seq 1 30); do running && break; sleep 1; done
running || { tail -n 20 /var/log/cups/error_log; exit 1; }
lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -p Papers -E -v file:/dev/null -P tests/papers.ppd
lpadmin -d PDF

# Database: the role and database of db/example.conf, the job table and one example job.
# A server killed with an earlier session may stay a zombie that holds its lock file.
lock=/var/lib/postgresql/15/main/postmaster.pid
[ -f $lock ] && grep -q "^State:.Z" /proc/$(head -n 1 $lock)/status 2>/dev/null && rm $lock
pg_ctlcluster 15 main start >/dev/null 2>&1 || true
for i in $(seq 1 30); do su postgres -c "psql -qAtc 'select 1'" >/dev/null 2>&1 && break; sleep 1; done
su postgres -c "psql -qAtc \"select 1 from pg_roles where rolname='crprint'\"" | grep -q 1 ||
	su postgres -c "psql -qc \"create role crprint login password 'crprint'\""
su postgres -c "psql -qAtc \"select 1 from pg_database where datname='crprint'\"" | grep -q 1 ||
	su postgres -c "createdb -O crprint crprint"
export PGPASSWORD=crprint PGOPTIONS="-c client_min_messages=warning"
psql -q -h localhost -U crprint crprint -f db/cr_job.sql
echo "insert into cr_job (job_id, report_path) values (1, :'path') on conflict (job_id) do update set report_path = excluded.report_path" |
	psql -q -h localhost -U crprint crprint -v path="$PWD/stubs/example.rpt"
