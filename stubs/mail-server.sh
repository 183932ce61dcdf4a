#!/bin/bash
# Stand-in for the real mail provider: local postfix (SMTP :25, STARTTLS, AUTH via dovecot) and dovecot
# (POP3S :995) with the one mailbox Main.cs uses. Debian 12, root, no systemd; safe to run again.
set -euo pipefail
export DEBIAN_FRONTEND=noninteractive
U=api@alerts.example P=MAIL_PASSWORD_PLACEHOLDER C=/etc/mailtest

debconf-set-selections <<<"postfix postfix/main_mailer_type select Local only
postfix postfix/mailname string localhost"
apt-get update -qq
apt-get install -y -qq --no-install-recommends postfix dovecot-core dovecot-pop3d dovecot-lmtpd \
  openssl ca-certificates ca-certificates-mono >/dev/null

# stop what runs (an earlier run, or postinst) and wait until it is gone, so the new start cannot race the old one
postfix stop 2>/dev/null || true; doveadm stop 2>/dev/null || true
for i in $(seq 50); do
  postfix status &>/dev/null || pgrep -x dovecot >/dev/null || break; sleep 0.2
done
if postfix status &>/dev/null || pgrep -x dovecot >/dev/null; then echo "postfix/dovecot did not stop" >&2; exit 1; fi

# self-signed cert for localhost (made once, kept on re-runs); trust it system-wide + Mono
mkdir -p $C && chmod 755 $C
if ! { [ -s $C/key.pem ] && openssl x509 -in $C/cert.pem -noout -checkend 86400 &>/dev/null; }; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=localhost \
    -addext "subjectAltName=DNS:localhost,IP:127.0.0.1" -keyout $C/key.pem -out $C/cert.pem 2>/dev/null
fi
chmod 600 $C/key.pem
cp $C/cert.pem /usr/local/share/ca-certificates/mailtest-localhost.crt
update-ca-certificates >/dev/null     # its mono-keystore hook runs cert-sync
cert-sync --quiet /etc/ssl/certs/ca-certificates.crt  # once more, in case the hook missed it

# dovecot: passwd-file user, maildir owned by vmail, LMTP + auth sockets for postfix
id vmail &>/dev/null || useradd -r -U -d /var/vmail -s /usr/sbin/nologin vmail
install -d -o vmail -g vmail /var/vmail
echo "$U:{PLAIN}$P" >/etc/dovecot/users && chown root:dovecot /etc/dovecot/users && chmod 640 /etc/dovecot/users
cat >/etc/dovecot/dovecot.conf <<EOF
protocols = pop3 lmtp
ssl = required
ssl_cert = <$C/cert.pem
ssl_key = <$C/key.pem
auth_mechanisms = plain login
mail_location = maildir:/var/vmail/%d/%n
log_path = /var/log/dovecot.log
passdb {
  driver = passwd-file
  args = /etc/dovecot/users
}
userdb {
  driver = static
  args = uid=vmail gid=vmail home=/var/vmail/%d/%n
}
service lmtp {
  unix_listener /var/spool/postfix/private/dovecot-lmtp {
    user = postfix
    group = postfix
    mode = 0600
  }
}
service auth {
  unix_listener /var/spool/postfix/private/auth {
    user = postfix
    group = postfix
    mode = 0660
  }
}
EOF

# postfix: virtual mailbox domain -> dovecot LMTP; STARTTLS; AUTH only after TLS; log to file (no syslog).
# Keep TLSv1.0 allowed on :25 - Mono's SmtpClient hard-codes SslProtocols.Default (SSL3|TLS1.0).
postconf -e inet_interfaces=loopback-only mydestination=localhost \
  virtual_mailbox_domains=alerts.example virtual_transport=lmtp:unix:private/dovecot-lmtp \
  smtpd_tls_cert_file=$C/cert.pem smtpd_tls_key_file=$C/key.pem \
  smtpd_tls_security_level=may smtpd_tls_auth_only=yes smtpd_tls_loglevel=1 \
  "smtpd_tls_protocols=>=TLSv1" \
  smtpd_sasl_auth_enable=yes smtpd_sasl_type=dovecot smtpd_sasl_path=private/auth \
  "smtpd_relay_restrictions=permit_mynetworks,permit_sasl_authenticated,reject_unauth_destination" \
  maillog_file=/var/log/postfix.log
postconf -F '*/*/chroot = n'   # no chroot: avoids copying /etc/{hosts,resolv.conf,...} into /var/spool/postfix

dovecot 2>>/var/log/dovecot.log </dev/null >/dev/null || { tail /var/log/dovecot.log; exit 1; }  # don't leave our fds open in the daemon
postfix start </dev/null
for port in 25 995; do   # wait until both listen
  for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && continue 2; sleep 0.2; done
  echo "port $port not listening" >&2; tail /var/log/postfix.log /var/log/dovecot.log >&2; exit 1
done
echo "mail server ready: smtp localhost:25 (STARTTLS), pop3s localhost:995, user $U"
