#!/usr/bin/env bash
# Points this machine at the stand-in ISDS server: the ISDS host names resolve to 127.0.0.1, and a
# self-signed certificate for them is made and trusted. Running it again does no harm.
set -euo pipefail
names=(ws1.czebox.cz ws2.czebox.cz ws1.mojedatovaschranka.cz ws2.mojedatovaschranka.cz)
dir=${ISDS_STUB_CERTS:-/etc/isds-stub}

for name in "${names[@]}"; do
  grep -qE "^127\.0\.0\.1[[:space:]]+$name\$" /etc/hosts || echo "127.0.0.1 $name" >> /etc/hosts
done

command -v openssl >/dev/null && command -v update-ca-certificates >/dev/null || {
  apt-get update -qq && apt-get install -y -qq openssl ca-certificates >/dev/null
}

mkdir -p "$dir"
if [ ! -s "$dir/server.crt" ] || [ ! -s "$dir/server.key" ]; then
  san=$(printf 'DNS:%s,' "${names[@]}")
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=ISDS stand-in" \
    -addext "subjectAltName=${san%,}" -addext "basicConstraints=critical,CA:TRUE" \
    -keyout "$dir/server.key" -out "$dir/server.crt" 2>/dev/null
fi
cp "$dir/server.crt" /usr/local/share/ca-certificates/isds-stub.crt
update-ca-certificates >/dev/null 2>&1
echo "setup: ISDS host names point to 127.0.0.1, certificate in $dir"
