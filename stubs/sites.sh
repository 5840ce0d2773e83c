#!/usr/bin/env bash
# The FXP window's FTP sites on this machine: Debian's proftpd with mod_tls on 127.0.0.1 only. One
# instance with explicit TLS (AUTH TLS) serves the eight sites, each a folder of its own; a second one
# with implicit TLS serves DUMP, whose releases sit at its root. Makes the certificate (trusted system-wide and by Mono, so validation
# stays on), the local FTP user and the site folders, starts both instances and writes Settings.ini and
# FXP.ini for them into the working folder's C:/1/. Run as root; "sites.sh stop" stops them.
set -e
here=$(cd "$(dirname "$0")/.." && pwd)
state="$here/run/ftp"
work="$here/run/bin/Release"
explicit_port=2121 implicit_port=2990 user=mp3ftp pass=mp3ftp-pass
sites="FEO AUR B0W NMD HOG CH GY ALC"

stop() {
  for pid in "$state"/*.pid; do
    [ -e "$pid" ] || continue
    p=$(cat "$pid"); kill "$p" 2>/dev/null || true
    for i in $(seq 50); do kill -0 "$p" 2>/dev/null || break; sleep 0.1; done
    rm -f "$pid"
  done
}
[ "$1" = stop ] && { stop; exit 0; }
stop
mkdir -p "$state/root/dump" "$work/C:/1"
for s in $sites; do mkdir -p "$state/root/$(echo "$s" | tr A-Z a-z)"; done

if [ ! -e /usr/local/share/ca-certificates/mp3tool-ftp.crt ] || ! cmp -s "$state/ftp.crt" /usr/local/share/ca-certificates/mp3tool-ftp.crt; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=localhost" \
    -addext "subjectAltName=DNS:localhost,IP:127.0.0.1,DNS:127.0.0.1" -addext "basicConstraints=critical,CA:TRUE" \
    -keyout "$state/ftp.key" -out "$state/ftp.crt" 2>/dev/null
  cp "$state/ftp.crt" /usr/local/share/ca-certificates/mp3tool-ftp.crt
  update-ca-certificates >/dev/null 2>&1
  cert-sync /etc/ssl/certs/ca-certificates.crt >/dev/null 2>&1
fi

id "$user" >/dev/null 2>&1 || useradd -M -d "$state/root" -s /usr/sbin/nologin "$user"
echo "$user:$pass" | chpasswd
chown -R "$user" "$state/root"

conf() { # name port passive-range root implicit?
  cat > "$state/$1.conf" <<CONF
ServerType standalone
ServerName "mp3tool $1"
DefaultAddress 127.0.0.1
SocketBindTight on
UseIPv6 off
Port $2
PidFile $state/$1.pid
ScoreboardFile $state/$1.scoreboard
SystemLog $state/$1.log
<IfModule mod_delay.c>
DelayEngine off
</IfModule>
UseReverseDNS off
AuthPAM off
AuthOrder mod_auth_unix.c
RequireValidShell off
DefaultRoot $4
AllowOverwrite on
PassivePorts $3
AllowForeignAddress on
User nobody
Group nogroup
<IfModule !mod_tls.c>
LoadModule mod_tls.c
</IfModule>
TLSEngine on
TLSLog $state/$1-tls.log
TLSProtocol TLSv1.2
TLSRSACertificateFile $state/ftp.crt
TLSRSACertificateKeyFile $state/ftp.key
TLSVerifyClient off
TLSRenegotiate none
TLSRequired ctrl
TLSOptions NoSessionReuseRequired $5
CONF
}
conf sites $explicit_port "30000 30099" "$state/root" ""
conf dump $implicit_port "30100 30199" "$state/root/dump" "UseImplicitSSL"
proftpd -c "$state/sites.conf"
proftpd -c "$state/dump.conf"

{
  for s in $sites; do
    printf '[%s]\nHostName=127.0.0.1\nPort=%s\nUserName=%s\nPassword=%s\nDir=/%s/\nPREcmd=site pre\n' \
      "$s" $explicit_port $user $pass "$(echo "$s" | tr A-Z a-z)"
  done
} > "$work/C:/1/Settings.ini"
printf '[DUMP]\nHostName=127.0.0.1\nPort=%s\nUserName=%s\nPassword=%s\nDir=/\nPREcmd=site pre\n[FTP2_1]\nHostName=127.0.0.1\nPort=%s\nUserName=%s\nPassword=%s\n' \
  $implicit_port $user $pass $explicit_port $user $pass > "$work/C:/1/FXP.ini"
for name in sites dump; do
  for i in $(seq 50); do [ -s "$state/$name.pid" ] && break; sleep 0.1; done
  [ -s "$state/$name.pid" ] || { echo "proftpd ($name) did not start, see $state/$name.log" >&2; exit 1; }
done
echo "FTP sites up: explicit TLS on 127.0.0.1:$explicit_port, implicit TLS (DUMP) on 127.0.0.1:$implicit_port"
